// Stand-in for the iTween tween plug-in, not the plug-in itself: FadeTo and ScaleFrom only, tweened
// through the frames of the engine's stand-in by a component that removes itself when done.
using UnityEngine;

public class iTween : MonoBehaviour {
	float time, elapsed;
	System.Action<float> apply;

	/// <summary>
	/// Brings the alpha of the target's SpriteRenderer to alpha over time seconds.
	/// </summary>
	public static void FadeTo (GameObject target, float alpha, float time) {
		SpriteRenderer sprite = target.GetComponent<SpriteRenderer> ();
		float from = sprite.color.a;
		Tween (target, time, t => sprite.color.a = from + (alpha - from) * t);
	}

	/// <summary>
	/// Sets the target's scale to scale, then brings it back to the one it had over time seconds.
	/// </summary>
	public static void ScaleFrom (GameObject target, Vector3 scale, float time) {
		Vector3 to = target.transform.localScale;
		Tween (target, time, t => target.transform.localScale = scale * (1 - t) + to * t);
	}

	static void Tween (GameObject target, float time, System.Action<float> apply) {
		apply (time > 0 ? 0 : 1);
		if (time > 0) {
			iTween tween = target.AddComponent<iTween> ();
			tween.time = time;
			tween.apply = apply;
		}
	}

	void Update () {
		elapsed += Time.deltaTime;
		apply (System.Math.Min (1, elapsed / time));
		if (elapsed >= time) Destroy (this);
	}
}
