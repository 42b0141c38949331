// Stand-in for the iTween tween library: MoveTo puts the target at once where the tween ends; time,
// delay, easing and loop are not animated here.
using System;
using System.Collections;
using UnityEngine;

public static class iTween
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		// A null target throws, as in Unity.
		Vector3 position = target.transform.position;
		if (args.Contains("x")) position.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) position.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z")) position.z = Convert.ToSingle(args["z"]);
		target.transform.position = position;
	}
}
