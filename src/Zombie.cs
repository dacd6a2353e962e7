/*
 * Moves a zombie straight at player and makes it bite when close. Start faces the player and
 * schedules movingforward and attack every 0.05 seconds. movingforward stores a whole-unit
 * distance, and attack reads it. Under 7 units, movement stops and Damage and playersound run; the
 * first bite also starts the bite animation, the audio and the full-screen blood overlay.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Zombie : MonoBehaviour
{
	public GameObject player;

	public int distance;

	public bool bloodTexture;

	public Texture blood;

	public bool isBiting;

	public int counter;

	public float delay;

	public float sounddelay;

	public Zombie()
	{
		distance = 100;
	}

	public virtual void Start()
	{
		transform.LookAt(player.transform);
		InvokeRepeating("movingforward", 0f, 0.05f);
		InvokeRepeating("attack", 1f, 0.05f);
	}

	public virtual void Update()
	{
	}

	public virtual void movingforward()
	{
		// 0.05 * 5 = 0.25 units per call, which at 20 calls a second is about 5 units per second.
		transform.Translate(Vector3.forward * 0.05f * 5f);
		distance = (int)Vector3.Distance(transform.position, player.transform.position);
	}

	public virtual void attack()
	{
		if (distance < 7)
		{
			CancelInvoke("movingforward");
			Damage();
			playersound();
			if (!isBiting)
			{
				animation.Play("standBite", PlayMode.StopAll);
				isBiting = true;
				bloodTexture = true;
				audio.Play();
			}
		}
	}

	public virtual void OnGUI()
	{
		if (bloodTexture)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), blood);
		}
	}

	public virtual void Damage()
	{
		// The first call only starts the clock, so health drops by 5 at most once every 0.2
		// seconds, starting 0.2 seconds after contact.
		if (delay == 0f)
		{
			delay = Time.time;
		}
		if (delay + 0.2f > Time.time)
		{
			return;
		}
		life.HEALTH -= 5;
		delay = Time.time;
	}

	public virtual IEnumerator OnCollisionEnter(Collision collision)
	{
		if (collision.other.tag == "Bullet")
		{
			// The first bullet staggers it, and it walks again after 0.8 seconds; the second plays
			// death, adds 10 to score.Sco and removes it 2.1 seconds later.
			counter++;
			CancelInvoke("movingforward");
			if (counter == 1)
			{
				animation.Play("getHit", PlayMode.StopAll);
				InvokeRepeating("movingforward", 0.8f, 0.05f);
				if (!isBiting)
				{
					yield return new WaitForSeconds(0.8f);
					animation.Play("run", PlayMode.StopAll);
				}
				else
				{
					yield return new WaitForSeconds(0.8f);
					animation.Play("standBite", PlayMode.StopAll);
				}
			}
			else if (counter == 2)
			{
				animation.Play("death", PlayMode.StopAll);
				CancelInvoke("attack");
				Destroy(gameObject, 2.1f);
				score.Sco += 10;
			}
		}
	}

	public virtual void playersound()
	{
		// Same clock as Damage: the player sound plays at most once every 1.3 seconds.
		if (sounddelay == 0f)
		{
			sounddelay = Time.time;
		}
		if (sounddelay + 1.3f > Time.time)
		{
			return;
		}
		player.audio.Play();
		sounddelay = Time.time;
	}
}
