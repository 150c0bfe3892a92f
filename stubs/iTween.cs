// Stand-in for iTween, the tweening library, which no registry serves: no easing; each end value lands
// whole when delay + time have passed on the stand-in's clock, then onComplete is sent to onCompleteTarget.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Land(target, args, delegate { target.transform.position = Moved(target.transform.position, args); });
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Land(target, args, delegate { target.transform.localScale = Moved(target.transform.localScale, args); });
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Land(target, args, delegate { target.guiTexture.color.a = Value(args, "alpha", target.guiTexture.color.a); });
	}

	static Vector3 Moved(Vector3 from, Hashtable args)
	{
		return new Vector3(Value(args, "x", from.x), Value(args, "y", from.y), from.z);
	}

	// A key not given keeps the value it has.
	static float Value(Hashtable args, string key, float current)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : current;
	}

	static void Land(GameObject target, Hashtable args, Action apply)
	{
		// Here a missing time lands at once, while iTween itself defaults time to one second.
		Engine.Schedule(Value(args, "delay", 0f) + Value(args, "time", 0f), delegate
		{
			apply();
			if (args.ContainsKey("onComplete"))
				((GameObject)(args["onCompleteTarget"] ?? target)).SendMessage((string)args["onComplete"]);
		});
	}
}
