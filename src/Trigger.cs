/*
 * Counts a checkpoint once a Bus-tagged object has stayed inside this trigger for stayTime
 * seconds, 3 by default. Entry stops the child's animation, and each stay frame subtracts
 * deltaTime. Reaching zero raises GameManager.checkPoint and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class Trigger : MonoBehaviour
{
	public GameObject child;

	public float stayTime;

	public Trigger()
	{
		stayTime = 3f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (stayTime < 0f)
		{
			stayTime = 0f;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Bus")
		{
			child.animation.Stop();
		}
	}

	public virtual void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Bus")
		{
			stayTime -= Time.deltaTime;
			if (stayTime <= 0f)
			{
				GameManager.checkPoint++;
				Debug.Log("checkPoint =" + GameManager.checkPoint);
				Destroy(gameObject);
			}
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		// Leaving early restarts the 3 second wait.
		if (col.gameObject.tag == "Bus" && stayTime > 0f)
		{
			stayTime = 3f;
		}
	}
}
