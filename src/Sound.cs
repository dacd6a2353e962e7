/*
 * Plays its audio at start when the Sound preference is 0, stops it when it is 1, and logs the
 * value.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound : MonoBehaviour
{
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("Sound") == 0)
		{
			audio.Play();
			Debug.Log("SCENE" + PlayerPrefs.GetInt("Sound"));
		}
		else if (PlayerPrefs.GetInt("Sound") == 1)
		{
			audio.Stop();
			Debug.Log("SCENE" + PlayerPrefs.GetInt("Sound"));
		}
	}

	public virtual void Update()
	{
	}
}
