// Stand-in for iTween: MoveTo, MoveBy, ScaleTo and RotateAdd run as a component of the moved object on
// scaled time, reach their end value after their time (plus delay), then send oncomplete to
// oncompletetarget (else to the moved object). Keys are case-insensitive; looptype "loop" repeats.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { MoveTo, MoveBy, ScaleTo, RotateAdd }

	Hashtable args;
	Kind kind;
	float elapsed, done;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			h[(string)pairs[i]] = pairs[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveTo); }

	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveBy); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.ScaleTo); }

	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateAdd); }

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		if (target == null)
			return;
		iTween t = target.AddComponent<iTween>();
		t.args = args;
		t.kind = kind;
	}

	float Number(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

	Vector3 Current
	{
		get { return kind == Kind.ScaleTo ? transform.localScale : Local ? transform.localPosition : transform.position; }
		set
		{
			if (kind == Kind.ScaleTo)
				transform.localScale = value;
			else if (Local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Begin()
	{
		from = Current;
		Vector3 whole = args.ContainsKey("scale") ? (Vector3)args["scale"] : args.ContainsKey("position") ? (Vector3)args["position"] : from;
		if (kind == Kind.MoveBy || kind == Kind.RotateAdd)
			whole = Vector3.zero;
		to = new Vector3(Number("x", whole.x), Number("y", whole.y), Number("z", whole.z));
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0f), time = Number("time", 1f);
		if (elapsed < delay)
			return;
		if (!begun)
		{
			begun = true;
			Begin();
		}
		float share = time <= 0 ? 1f : Mathf.Clamp01((elapsed - delay) / time);
		// MoveBy and RotateAdd add their step, so that they add up with other tweens of the same object.
		if (kind == Kind.MoveBy)
			Current = Current + to * (share - done);
		else if (kind == Kind.RotateAdd)
			transform.localRotation = transform.localRotation * Quaternion.Euler(to * (share - done));
		else
			Current = Vector3.Lerp(from, to, share);
		done = share;
		if (share < 1f)
			return;
		if (args.ContainsKey("looptype") && "loop".Equals(args["looptype"] as string, StringComparison.OrdinalIgnoreCase))
		{
			elapsed = delay;
			done = 0f;
			return;
		}
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
		{
			GameObject target = args.ContainsKey("oncompletetarget") ? args["oncompletetarget"] as GameObject : gameObject;
			if (target != null)
				target.SendMessage((string)args["oncomplete"]);
		}
	}
}
