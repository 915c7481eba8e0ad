// Stand-in for the iTween tween library: a small tween component, written from the callers in
// src/. MoveTo tweens the world position, ScaleTo and ScaleFrom the local scale, linearly.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutExpo, easeInExpo, easeOutBack }

	bool move, back, begun, done;
	Hashtable args;
	Vector3 from, to;
	float time, delay, elapsed;

	public static Hashtable Hash(params object[] pairs)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	/// <summary>Sets the given axes at once and tweens back to the scale the object had.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 had = target.transform.localScale;
		target.transform.localScale = Axes(args, had);
		iTween tween = Launch(target, args, false);
		tween.to = had;
		tween.back = true;
	}

	static iTween Launch(GameObject target, Hashtable args, bool move)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.move = move;
		tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
		return tween;
	}

	static Vector3 Axes(Hashtable args, Vector3 value)
	{
		if (args["scale"] is Vector3 scale) return scale;
		if (args.ContainsKey("x")) value.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) value.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) value.z = Convert.ToSingle(args["z"]);
		return value;
	}

	Vector3 current
	{
		get { return move ? transform.position : transform.localScale; }
		set { if (move) transform.position = value; else transform.localScale = value; }
	}

	void Update()
	{
		if (done) return;
		if (!begun)
		{
			delay -= Time.deltaTime;
			if (delay > 0) return;
			begun = true;
			from = current;
			if (!back) to = Axes(args, from);
		}
		elapsed += Time.deltaTime;
		if (elapsed >= time)
		{
			current = to;
			done = true;
			Destroy(this);
			return;
		}
		// Progress is always linear: an easetype in args is never read, while iTween shapes the
		// tween by its ease type, easeOutExpo by default.
		current = Vector3.Lerp(from, to, elapsed / time);
	}
}
