/*
 * Starts one iTween scale animation on its own object, chosen by inspector flags in a fixed order:
 * a ping-pong ScaleBy, a one-shot ScaleTo, a one-shot ScaleTo that then calls targetFunction on
 * targetObject, or a ping-pong ScaleTo. Start makes the choice first, and OnEnable repeats it
 * whenever the object is re-enabled. Only x and y are animated.
 */
using UnityEngine;

public class ScaleUpDownNew : MonoBehaviour {
	public float xScale;
	public float yScale;
	public float time;
	public bool ScaleToFlag;
	public bool ScaleByFlag;
	public bool ScaleToOnceFlag;
	public bool callFuncOnEnd;
	public string targetFunction;
	public GameObject targetObject;

	/// <summary>
	/// Unity calls OnEnable before Start on the first activation; this flag keeps that first
	/// OnEnable from starting a second tween.
	/// </summary>
	bool startActivated = false;
	void Start () {
		// callFuncOnEnd only takes effect together with ScaleToOnceFlag. ScaleByFlag with
		// callFuncOnEnd set, and no other flag, starts no tween, and the ScaleToFlag branch
		// ignores callFuncOnEnd.
		if (ScaleByFlag == true && callFuncOnEnd == false) {
			iTween.ScaleBy(gameObject, iTween.Hash("x", xScale, "y", yScale, "time", time, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong) );
		}
		else if (ScaleToOnceFlag == true && callFuncOnEnd == false) {
			iTween.ScaleTo(gameObject, iTween.Hash("x", xScale, "y", yScale, "time", time, "easeType", iTween.EaseType.linear));
		} 
		else if (ScaleToOnceFlag == true && callFuncOnEnd == true) {
			iTween.ScaleTo(gameObject, iTween.Hash("x",xScale,"y",yScale,"time",time,"easeType", iTween.EaseType.linear ,"oncompletetarget",gameObject,"oncomplete","CallTargetFunctionST") );
		}
		else if (ScaleToFlag == true) {
			iTween.ScaleTo(gameObject, iTween.Hash("x",xScale,"y",yScale,"time",time,"easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong) );
		}

		startActivated = true;
	}

	void OnEnable () {
		if (startActivated == true) {
			if (ScaleByFlag == true && callFuncOnEnd == false) {
				iTween.ScaleBy(gameObject, iTween.Hash("x", xScale, "y", yScale, "time", time, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong) );
			}
			else if (ScaleToOnceFlag == true && callFuncOnEnd == false) {
				iTween.ScaleTo(gameObject, iTween.Hash("x", xScale, "y", yScale, "time", time, "easeType", iTween.EaseType.linear));
			} 
			else if (ScaleToOnceFlag == true && callFuncOnEnd == true) {
				iTween.ScaleTo(gameObject, iTween.Hash("x",xScale,"y",yScale,"time",time,"easeType", iTween.EaseType.linear ,"oncompletetarget",gameObject,"oncomplete","CallTargetFunctionST") );
			}
			else if (ScaleToFlag == true) {
				iTween.ScaleTo(gameObject, iTween.Hash("x",xScale,"y",yScale,"time",time,"easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong) );
			}
		}
	}


	/// <summary>
	/// Called by iTween through the oncomplete setting. SendMessage invokes the method named
	/// targetFunction on targetObject's components.
	/// </summary>
	void CallTargetFunctionST() {
		targetObject.SendMessage(targetFunction);
	}
}
