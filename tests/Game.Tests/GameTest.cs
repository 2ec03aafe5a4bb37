using System.Collections.Generic;
using System.Linq;
using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so the tests run one at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as examples/Play does and drives it with the player's commands.
/// </summary>
public class GameTest
{
    protected readonly Play play;

    public GameTest()
    {
        LevelManager.Instance = ScriptableObject.CreateInstance<LevelManager>();
        EnemiesCount.EnemiesCounter = 0;
        EnemiesCount.headShotCounter = 0;
        play = new Play();
    }

    /// <summary>
    /// Runs the commands and returns what they printed on the screen.
    /// </summary>
    protected List<string> Do(params string[] commands)
    {
        int from = play.screen.Count;
        foreach (string command in commands) play.Do(command);
        return play.screen.Skip(from).ToList();
    }

    protected static GameObject Obj(string name) { return Host.objects.First(o => o.name == name); }

    protected static bool Shown(string name) { return Obj(name).activeSelf; }

    protected static string TextOf(string name) { return Obj(name).GetComponent<Text>().text; }

    protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
}
