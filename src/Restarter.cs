/*
 * On Escape, loads scene 0 and starts a coroutine that turns on the large handheld activity
 * indicator, then yields a zero-second wait.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Restarter : MonoBehaviour
{
	[NonSerialized]
	public static int add;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(0);
			StartCoroutine(Load());
		}
	}

	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}
}
