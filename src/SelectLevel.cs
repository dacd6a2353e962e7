/*
 * Runs the level select screen. unlocked comes from the MissionClear preference, and lock_unlock,
 * called every frame, hides the lock image and enables the button for each index from 0 to
 * unlocked inclusive. A touch that begins on a button swaps it to its selected texture. A touch
 * that ends over a level saves that level's index under level and loads TheCity only when the
 * index is at most unlocked; after any ended touch, all textures are reset.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SelectLevel : MonoBehaviour
{
	public GUITexture back;

	public GUITexture laoding;

	public GameObject[] lockedImg;

	public GUITexture[] levels;

	public Texture2D[] normalTexutre;

	public Texture2D[] levelSecelctor;

	public Texture2D[] backSecelctor;

	public int unlocked;

	public AudioClip button_click;

	public virtual void Start()
	{
		Time.timeScale = 1f;
		unlocked = PlayerPrefs.GetInt("MissionClear");
		Debug.Log(unlocked);
		laoding.active = false;
	}

	public virtual void Update()
	{
		lock_unlock();
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
			// On Android, Escape returns to MainMenu after 0.2 seconds, and a held Escape starts a
			// new coroutine each frame.
			StartCoroutine(level_to_load());
		}
		if (Input.touchCount > 0)
		{
			Touch[] touches = Input.touches;
			for (int i = 0; i < touches.Length; i++)
			{
				Touch touch = touches[i];
				if (touch.phase == TouchPhase.Began)
				{
					for (int j = 0; j < levels.Length; j++)
					{
						if (levels[j].HitTest(touch.position))
						{
							levels[j].texture = levelSecelctor[j];
							if (PlayerPrefs.GetInt("Sound") == 0)
							{
								audio.PlayOneShot(button_click);
							}
						}
					}
					if (back.HitTest(touch.position))
					{
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							audio.PlayOneShot(button_click);
						}
						back.texture = backSecelctor[1];
					}
				}
				else if (touch.phase == TouchPhase.Ended)
				{
					for (int k = 0; k < levels.Length; k++)
					{
						if (levels[k].HitTest(touch.position))
						{
							// The index is saved even for a locked level; e.g. with unlocked 1,
							// tapping index 3 writes 3 but stays on this screen.
							PlayerPrefs.SetInt("level", k);
							if (k <= unlocked)
							{
								Application.LoadLevel("TheCity");
								laoding.active = true;
							}
						}
					}
					if (back.HitTest(touch.position))
					{
						Application.LoadLevel("MainMenu");
					}
					for (int l = 0; l < levels.Length; l++)
					{
						levels[l].texture = normalTexutre[l];
					}
					back.texture = backSecelctor[0];
				}
			}
		}
	}

	public virtual void lock_unlock()
	{
		for (int i = 0; i <= unlocked; i++)
		{
			lockedImg[i].active = false;
			levels[i].active = true;
		}
	}

	public virtual IEnumerator level_to_load()
	{
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("MainMenu");
	}
}
