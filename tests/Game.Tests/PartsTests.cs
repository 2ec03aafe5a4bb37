/*
 * Checks single game parts: a car following its path, the loading animation, the ScaleUpDownNew
 * flags and restart, and the single music source. The scale tests build their own objects, and
 * their expected values follow from iTween's linear and pingPong timing.
 */
using UnityEngine;
using Xunit;

public class PartsTests : GameTest
{
    static void Near(float x, float y, float z, Vector3 v)
    {
        // The check passes when the two points lie within 0.15 units of each other, so motion
        // built up frame by frame need not land exactly; on failure the message prints the actual
        // vector.
        Assert.True(Vector3.Distance(new Vector3(x, y, z), v) < 0.15f, v.x + ", " + v.y + ", " + v.z);
    }

    [Fact]
    public void CarWalksThePathAndLoops()
    {
        Do("levelseSelected 1", "load GamePlay", "inst_panel_off", "wait 1");
        Transform car = Obj("car").transform;
        Near(0, 0, 5, car.position);
        Do("wait 1.5");
        // Heading for (10, 2, 10), it faces it at its own height.
        Near(1, 0, 0, car.forward);
        Do("wait 4.5");
        // Past the last point it heads back to the first, and on round again.
        Near(-0.71f, 0, 0.71f, car.forward);
        Do("wait 2.5");
        Near(1, 0, 0, car.forward);
    }

    [Fact]
    public void LoadingAnimationHidesItselfAtTheEnd()
    {
        Do("wait 0.5");
        Assert.True(Shown("AddLoading"));
        Do("wait 0.6");
        Assert.False(Shown("AddLoading"));
        Near(1.2f, 1.2f, 1, Obj("AddLoading").transform.localScale);
    }

    /// <summary>
    /// The object starts at scale (3, 3, 1) with a 1-second tween; the expected values below follow
    /// from ScaleBy reaching 3 × 2 = 6 and ScaleTo reaching 2 on x and y, with z staying 1.
    /// </summary>
    ScaleUpDownNew Animate(bool scaleTo, bool scaleBy, bool once, bool callFunc)
    {
        GameObject o = new GameObject("animated");
        o.transform.localScale = new Vector3(3, 3, 1);
        ScaleUpDownNew s = o.AddComponent<ScaleUpDownNew>();
        s.xScale = 2;
        s.yScale = 2;
        s.time = 1;
        s.ScaleToFlag = scaleTo;
        s.ScaleByFlag = scaleBy;
        s.ScaleToOnceFlag = once;
        s.callFuncOnEnd = callFunc;
        s.targetObject = Obj("SelectionScene");
        s.targetFunction = "GoToStore";
        return s;
    }

    [Fact]
    public void ScaleFlagsPickTheFirstMatchingTween()
    {
        Transform byOverTo = Animate(true, true, true, false).transform;
        Transform onceOverTo = Animate(true, false, true, false).transform;
        Transform to = Animate(true, false, false, false).transform;
        Transform byWithCall = Animate(false, true, true, true).transform;
        // With time 1, after 1.5 seconds the pingPong cycle is 1.5, so f = 2 − 1.5 = 0.5: ScaleBy
        // gives 3 + 3 × 0.5 = 4.5 and ScaleTo gives 3 − 0.5 = 2.5.
        Do("wait 1.5");
        // Half way back: ScaleBy pingPongs 3 to 6, ScaleTo 3 to 2; the one-shots stay at 2.
        Near(4.5f, 4.5f, 1, byOverTo.localScale);
        Near(2, 2, 1, onceOverTo.localScale);
        Near(2.5f, 2.5f, 1, to.localScale);
        Near(2, 2, 1, byWithCall.localScale);
        Assert.True(Shown("store"));
    }

    [Fact]
    public void ScaleRestartsWhenShownAgain()
    {
        Transform t = Animate(false, false, true, false).transform;
        Do("wait 1.5");
        // The first one-shot tween has already ended, so only a new tween started after
        // reactivation can bring the scale from 1 back to 2.
        t.localScale = new Vector3(1, 1, 1);
        t.gameObject.SetActive(false);
        t.gameObject.SetActive(true);
        Do("wait 1.5");
        Near(2, 2, 1, t.localScale);
    }

    [Fact]
    public void MusicHasOnePersistentSource()
    {
        Do("load MainMenu", "load SelectionScene");
        // Loading a second scene that has music still leaves one MainMusic object, playing and
        // looping, until GamePlay removes it.
        Assert.Single(Host.objects, o => o.name == "MainMusic");
        Assert.True(Obj("MainMusic").GetComponent<AudioSource>().isPlaying);
        Assert.True(Obj("MainMusic").GetComponent<AudioSource>().loop);
        Do("load GamePlay");
        Assert.DoesNotContain(Host.objects, o => o.name == "MainMusic");
    }
}
