// Stand-in for the LeanTween tween library, which no registry serves: a small working replacement
// with only the calls that GoogleManager makes. The tweens advance frame by frame in the Update of
// a "~LeanTween" object that the first tween creates.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeInQuad }

public class LTDescr
{
	readonly RectTransform rect;
	Vector2 from;
	readonly Vector2 to;
	float time;
	float speed = -1;
	float passed;
	int repeat = 1;
	LeanTweenType ease;

	public LTDescr(RectTransform rect, Vector2 to, float time)
	{
		this.rect = rect;
		this.from = rect.sizeDelta;
		this.to = to;
		this.time = time;
	}

	public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }
	public LTDescr setFrom(Vector3 from) { this.from = new Vector2(from.x, from.y); return this; }
	// -1 repeats for ever.
	public LTDescr setRepeat(int repeat) { this.repeat = repeat; return this; }
	// Units per second: one pass then takes the distance divided by the speed.
	public LTDescr setSpeed(float speed) { this.speed = speed; return this; }

	// Returns false once the last pass is done.
	internal bool Advance(float deltaTime)
	{
		float dx = to.x - from.x, dy = to.y - from.y;
		float duration = speed > 0 ? (float)Math.Sqrt(dx * dx + dy * dy) / speed : time;
		passed += deltaTime;
		bool more = true;
		if (passed >= duration) {
			if (repeat < 0 || --repeat > 0) passed -= duration;
			else more = false;
		}
		float t = Math.Min(passed / duration, 1f);
		if (ease == LeanTweenType.easeInQuad) t = t * t;
		rect.sizeDelta = new Vector2(from.x + dx * t, from.y + dy * t);
		return more;
	}
}

public class LeanTween : MonoBehaviour
{
	static LeanTween runner;
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr size(RectTransform rect, Vector2 to, float time)
	{
		if (runner == null) {
			tweens.Clear();
			runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
		}
		LTDescr tween = new LTDescr(rect, to, time);
		tweens.Add(tween);
		return tween;
	}

	void Update()
	{
		tweens.RemoveAll(tween => !tween.Advance(Time.deltaTime));
	}
}
