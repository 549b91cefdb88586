// Stand-in for iTween (Hash, MoveTo, ScaleFrom): a component on the target that runs one tween.
// Keys are read case-insensitively; easetype is accepted and the motion is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool scaling, running;
	Vector3 from, to;
	float elapsed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>From where the target is, once the delay is over, to the given x, y and z.</summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
	}

	/// <summary>Sets the given scale at once and grows back to the original one.</summary>
	public static void ScaleFrom (GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.scaling = tween.running = true;
		tween.to = target.transform.localScale;
		tween.from = target.transform.localScale = tween.Goal (tween.to);
	}

	float Number (string key, float none)
	{
		return args.Contains (key) ? Convert.ToSingle (args[key]) : none;
	}

	bool Flag (string key)
	{
		return args.Contains (key) && (bool)args[key];
	}

	/// <summary>An axis not given stays.</summary>
	Vector3 Goal (Vector3 start)
	{
		return new Vector3 (Number ("x", start.x), Number ("y", start.y), Number ("z", start.z));
	}

	Vector3 current {
		get { return scaling ? transform.localScale : Flag ("islocal") ? transform.localPosition : transform.position; }
		set {
			if (scaling)
				transform.localScale = value;
			else if (Flag ("islocal"))
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Update ()
	{
		elapsed += Flag ("ignoretimescale") ? Time.unscaledDeltaTime : Time.deltaTime;
		float t = (elapsed - Number ("delay", 0)) / Number ("time", 1);
		if (t < 0)
			return;
		if (!running) {
			running = true;
			from = current;
			to = Goal (from);
		}
		current = Vector3.Lerp (from, to, t);
		if (t >= 1) {
			Destroy (this);
			if (args.Contains ("oncomplete"))
				((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage ((string)args["oncomplete"]);
		}
	}
}
