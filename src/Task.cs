/*
 * On a mouse press over replay, reloads the current scene; a press over next loads the scene
 * numbered by the public levelIndex.
 */
using System;
using UnityEngine;

[Serializable]
public class Task : MonoBehaviour
{
	public GUITexture replay;

	public GUITexture next;

	public int levelIndex;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0) && replay.HitTest(Input.mousePosition))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		if (Input.GetMouseButtonDown(0) && next.HitTest(Input.mousePosition))
		{
			Application.LoadLevel(levelIndex);
		}
	}
}
