using System;
using UnityEngine;

[Serializable]
public class life : MonoBehaviour
{
	[NonSerialized]
	public static int HEALTH;

	[NonSerialized]
	public static bool kill;

	public virtual void Start()
	{
		// Every level starts the player at full health, a restart after death too.
		HEALTH = 120;
	}

	public virtual void Update()
	{
		if (HEALTH <= 0)
		{
			kill = true;
		}
	}
}
