/*
 * Plays its audio at start if MainMenu.soundbool is set, and destroys itself on colliding with an
 * EL1-tagged object.
 */
using System;
using UnityEngine;

[Serializable]
public class CollisionDestroyer : MonoBehaviour
{
	public virtual void Start()
	{
		if (MainMenu.soundbool)
		{
			audio.Play();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.other.tag == "EL1")
		{
			Destroy(gameObject);
		}
	}
}
