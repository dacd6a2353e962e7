/*
 * Holds the score in one static field shared by all scripts; a zombie kill adds 10.
 */
using System;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
	[NonSerialized]
	public static int Sco;
}
