/*
 * Draws the help texture stretched over the whole screen on every GUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class HelpOverlay : MonoBehaviour
{
	public Texture help;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), help);
	}
}
