/*
 * Holds one static count, shared by all scripts, that a checkpoint the bus passes raises.
 */
using System;
using UnityEngine;

[Serializable]
public class GameManager : MonoBehaviour
{
	[NonSerialized]
	public static int checkPoint;
}
