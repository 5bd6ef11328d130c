// Stand-in for iTween, the third-party tweening library: a component put on the tweened object that
// moves, punches or fades it over time with the eases the scripts use, and ends exactly at its target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInCubic, easeInExpo, easeOutSine, easeInQuart, easeOutQuart, linear }

	enum Kind { None, Move, Punch, Fade }

	Kind kind;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease = EaseType.linear;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static iTween Begin(GameObject target, Kind kind, Hashtable args, Vector3 from, Vector3 to)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		tween.to = to;
		// Only time and easeType are read, and easeType must be an EaseType value. Keys such as
		// delay or oncomplete are ignored, though iTween honours them. Without easeType the ease
		// is linear, where iTween's default is easeOutExpo.
		tween.duration = Number(args, "time", 1f);
		if (args.ContainsKey("easeType")) tween.ease = (EaseType)args["easeType"];
		return tween;
	}

	static Vector3 Moved(GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		return new Vector3(Number(args, "x", p.x), Number(args, "y", p.y), Number(args, "z", p.z));
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Begin(target, Kind.Move, args, target.transform.position, Moved(target, args));
	}

	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Vector3 start = Moved(target, args);
		Begin(target, Kind.Move, args, start, target.transform.position);
		target.transform.position = start;
	}

	/// <summary>The scale is pushed out by x and y and comes back to where it was.</summary>
	public static void PunchScale(GameObject target, Hashtable args)
	{
		// This makes a single sine swell over the time, while iTween's punch shakes back and forth
		// with shrinking swings.
		Begin(target, Kind.Punch, args, target.transform.localScale, new Vector3(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f)));
	}

	/// <summary>The alpha of the object's GUITexture colour.</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		GUITexture texture = target.GetComponent<GUITexture>();
		float alpha = texture != null ? texture.color.a : 0f;
		Begin(target, Kind.Fade, args, new Vector3(alpha, 0f, 0f), new Vector3(Number(args, "alpha", alpha), 0f, 0f));
	}

	public static void FadeTo(GameObject target, float alpha, float time) { FadeTo(target, Hash("alpha", alpha, "time", time)); }

	float Eased(float t)
	{
		switch (ease)
		{
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeInExpo: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
			case EaseType.easeOutSine: return Mathf.Sin(t * Mathf.PI / 2f);
			case EaseType.easeInQuart: return t * t * t * t;
			case EaseType.easeOutQuart: return 1f - Mathf.Pow(1f - t, 4f);
			default: return t;
		}
	}

	void Update()
	{
		if (kind == Kind.None) return;
		elapsed += Time.deltaTime;
		float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
		float e = t >= 1f ? 1f : Eased(t);
		if (kind == Kind.Move) transform.position = from + (to - from) * e;
		if (kind == Kind.Punch) transform.localScale = from + to * Mathf.Sin(Mathf.PI * t);
		GUITexture texture = GetComponent<GUITexture>();
		if (kind == Kind.Fade && texture != null)
		{
			Color c = texture.color;
			texture.color = new Color(c.r, c.g, c.b, from.x + (to.x - from.x) * e);
		}
		if (t >= 1f)
		{
			if (kind == Kind.Punch) transform.localScale = from;
			Destroy(this);
			kind = Kind.None;
		}
	}
}
