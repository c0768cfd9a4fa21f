// Stand-in for NGUI: the tweens. A tween plays while enabled: it waits out its delay, applies
// animationCurve(elapsed / duration), and at the end applies 1, disables itself and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public float duration = 1f;
	public float delay;
	public AnimationCurve animationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float elapsed;

	public void AddOnFinished(EventDelegate.Callback callback){
		EventDelegate.Add(onFinished, callback);
	}

	public void ResetToBeginning(){
		elapsed = 0;
	}

	protected void Update(){
		elapsed += Time.deltaTime;
		if(elapsed < delay){
			return;
		}
		float t = (elapsed - delay) / duration;
		if(t < 1f){
			Apply(animationCurve.Evaluate(t));
			return;
		}
		Apply(1f);
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	protected abstract void Apply(float factor);
}

public class TweenScale : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float factor){
		transform.localScale = Vector3.LerpUnclamped(from, to, factor);
	}
}

public class TweenPosition : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float factor){
		transform.localPosition = Vector3.LerpUnclamped(from, to, factor);
	}
}

public class TweenRotation : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float factor){
		transform.localEulerAngles = Vector3.LerpUnclamped(from, to, factor);
	}
}

/// <summary>
/// Moves its object's position from the from transform's to the to transform's; with no to it
/// moves nothing.
/// </summary>
public class TweenTransform : UITweener {
	public Transform from;
	public Transform to;

	protected override void Apply(float factor){
		if(to){
			transform.position = Vector3.LerpUnclamped(from.position, to.position, factor);
		}
	}
}
