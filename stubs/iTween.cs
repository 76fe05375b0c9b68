// Stand-in for the iTween tweening plug-in: a small working replacement. MoveTo, ScaleTo and
// FadeTo run as a component on the target, from where it stands when the tween starts, over
// "time" seconds after "delay" seconds, then send "onComplete" to "OnCompleteTarget" (else the
// target). Every ease type runs linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear, easeInCubic, easeOutCubic, easeOutSine, easeOutQuint, easeOutElastic
	}

	string type;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from;
	float fromAlpha;

	/// <summary>
	/// Keys match regardless of case.
	/// </summary>
	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, "fade", args);
	}

	static void Launch(GameObject target, string type, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.args = args;
	}

	float Number(string key, float fallback)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	bool Local()
	{
		return args.Contains("islocal") && (bool)args["islocal"];
	}

	Vector3 Current()
	{
		if (type == "scale")
			return transform.localScale;
		return Local() ? transform.localPosition : transform.position;
	}

	float Alpha()
	{
		if (guiTexture != null)
			return guiTexture.color.a;
		Renderer renderer = GetComponent<Renderer>();
		return renderer == null ? 0 : renderer.material.color.a;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay)
			return;
		if (!running)
		{
			running = true;
			from = Current();
			fromAlpha = Alpha();
		}
		float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		if (type == "fade")
		{
			float alpha = fromAlpha + (Number("alpha", fromAlpha) - fromAlpha) * t;
			Renderer renderer = GetComponent<Renderer>();
			if (guiTexture != null)
				guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, alpha);
			else if (renderer != null)
				renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, alpha);
		}
		else
		{
			Vector3 v = new Vector3(from.x + (Number("x", from.x) - from.x) * t, from.y + (Number("y", from.y) - from.y) * t, from.z + (Number("z", from.z) - from.z) * t);
			if (type == "scale")
				transform.localScale = v;
			else if (Local())
				transform.localPosition = v;
			else
				transform.position = v;
		}
		if (t < 1)
			return;
		Destroy(this);
		if (args.Contains("onComplete"))
		{
			GameObject target = args["OnCompleteTarget"] as GameObject ?? gameObject;
			target.SendMessage((string)args["onComplete"]);
		}
	}
}
