/*
 * Runs the main menu. Start restores the music and sound toggles from PlayerPrefs, then Update
 * handles touches on the play, music and sound buttons. MusicON and Sound store 0 for on and 1 for
 * off, and Start and each sound toggle copy Sound into the static soundbool that other scenes
 * read. Play shows its pressed texture when a touch begins and loads LevelSelection only if the
 * touch also ends over it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
	public Texture2D[] musicSelectors;

	public bool quit;

	public AudioClip button_click;

	[NonSerialized]
	public static bool menu_back_press;

	[NonSerialized]
	public static bool soundbool;

	public Texture2D[] playSelectors;

	public Texture2D[] soundSelectors;

	public GUITexture play;

	public GUITexture music;

	public GUITexture sound;

	public virtual IEnumerator Start()
	{
		quit = false;
		Time.timeScale = 1f;
		// On the first run the first key reads 0, so it is set to 1 and music starts with the on
		// texture; the sound texture keeps whatever it was assigned.
		if (PlayerPrefs.GetInt("first") == 0)
		{
			PlayerPrefs.SetInt("first", 1);
			audio.Play();
			music.texture = musicSelectors[0];
		}
		else if (PlayerPrefs.GetInt("first") == 1)
		{
			if (PlayerPrefs.GetInt("MusicON") == 0)
			{
				audio.Play();
				music.texture = musicSelectors[0];
			}
			else if (PlayerPrefs.GetInt("MusicON") == 1)
			{
				audio.Stop();
				music.texture = musicSelectors[1];
			}
			if (PlayerPrefs.GetInt("Sound") == 0)
			{
				sound.texture = soundSelectors[0];
			}
			else if (PlayerPrefs.GetInt("Sound") == 1)
			{
				sound.texture = soundSelectors[1];
			}
		}
		// A missing Sound key reads 0, so sound counts as on by default.
		soundbool = PlayerPrefs.GetInt("Sound") == 0;
		menu_back_press = false;
		Debug.Log(PlayerPrefs.GetInt("MusicON"));
		yield return new WaitForSeconds(1f);
	}

	public virtual void Update()
	{
		// On Android, Escape starts a 0.4 second coroutine that sets quit, and the app quits on a
		// later frame if Escape is still held.
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
			StartCoroutine(level_to_load());
			if (quit) { Application.Quit(); }
		}
		if (Input.touchCount > 0)
		{
			Touch[] touches = Input.touches;
			for (int i = 0; i < touches.Length; i++)
			{
				Touch touch = touches[i];
				if (touch.phase == TouchPhase.Began)
				{
					if (play.HitTest(touch.position))
					{
						// When sound is off and the music preference is off, pressing play also
						// stops the menu audio.
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							audio.PlayOneShot(button_click);
						}
						else if (PlayerPrefs.GetInt("MusicON") == 1)
						{
							audio.Stop();
						}
						play.texture = playSelectors[1];
					}
					else if (music.HitTest(touch.position))
					{
						audio.PlayOneShot(button_click);
						if (PlayerPrefs.GetInt("MusicON") == 0)
						{
							PlayerPrefs.SetInt("MusicON", 1);
							audio.Stop();
							music.texture = musicSelectors[1];
						}
						else if (PlayerPrefs.GetInt("MusicON") == 1)
						{
							PlayerPrefs.SetInt("MusicON", 0);
							audio.Play();
							music.texture = musicSelectors[0];
						}
					}
					else if (sound.HitTest(touch.position))
					{
						audio.PlayOneShot(button_click);
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							PlayerPrefs.SetInt("Sound", 1);
							sound.texture = soundSelectors[1];
						}
						else if (PlayerPrefs.GetInt("Sound") == 1)
						{
							PlayerPrefs.SetInt("Sound", 0);
							sound.texture = soundSelectors[0];
						}
						soundbool = PlayerPrefs.GetInt("Sound") == 0;
					}
				}
				else if (touch.phase == TouchPhase.Ended)
				{
					if (play.HitTest(touch.position))
					{
						Application.LoadLevel("LevelSelection");
					}
					// Every ended touch restores the unpressed play texture, even one away from
					// the button.
					play.texture = playSelectors[0];
				}
			}
		}
	}

	public virtual IEnumerator level_to_load()
	{
		yield return new WaitForSeconds(0.4f);
		quit = true;
		menu_back_press = true;
	}
}
