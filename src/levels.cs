/*
 * Drives the level buttons on the select scene. Start reads savelevel into the static gamelevel
 * and marks button n, from 2 to 6, active when gamelevel is at least n - 1, swapping lbn's texture
 * to levelImagen; button 1 is always active. Clicking an active lb1 to lb6 plays the click when
 * sound is on, starts the activity indicator, sets life.HEALTH to 120 and loads scene N + 1 for
 * lbN. For example, lb1 loads scene 2 and lb6 loads scene 7.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class levels : MonoBehaviour
{
	public string clickedName;

	public Texture2D levelImage1;

	public Texture2D levelImage2;

	public Texture2D levelImage3;

	public Texture2D levelImage4;

	public Texture2D levelImage5;

	public Texture2D levelImage6;

	public bool levelacvtiv1;

	public bool levelacvtiv2;

	public bool levelacvtiv3;

	public bool levelacvtiv4;

	public bool levelacvtiv5;

	public bool levelacvtiv6;

	[NonSerialized]
	public static int gamelevel;

	public virtual void Start()
	{
		gamelevel = PlayerPrefs.GetInt("savelevel");
		print("gamelevel" + gamelevel);
		// Only lb2 to lb6 are looked up, because lb1 keeps its texture; with gamelevel 3, for
		// example, lb2, lb3 and lb4 are updated.
		GameObject lb2 = GameObject.Find("lb2");
		GameObject lb3 = GameObject.Find("lb3");
		GameObject lb4 = GameObject.Find("lb4");
		GameObject lb5 = GameObject.Find("lb5");
		GameObject lb6 = GameObject.Find("lb6");
		levelacvtiv1 = true;
		// Clearing scene 2 saves 1 through LevelGui, which activates lb2, and lb2 loads scene 3.
		if (gamelevel >= 1)
		{
			levelacvtiv2 = true;
			lb2.guiTexture.texture = levelImage2;
		}
		if (gamelevel >= 2)
		{
			levelacvtiv3 = true;
			lb3.guiTexture.texture = levelImage3;
		}
		if (gamelevel >= 3)
		{
			levelacvtiv4 = true;
			lb4.guiTexture.texture = levelImage4;
		}
		if (gamelevel >= 4)
		{
			levelacvtiv5 = true;
			lb5.guiTexture.texture = levelImage5;
		}
		if (gamelevel >= 5)
		{
			levelacvtiv6 = true;
			lb6.guiTexture.texture = levelImage6;
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}
	}

	public virtual void OnMouseDown()
	{
		// Each button compares only its own name, and its active flags come from its own Start, so
		// each instance needs Start to have run first.
		clickedName = gameObject.name;
		if (clickedName == "lb1" && levelacvtiv1)
		{
			if (MainMenu.soundbool)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(2);
		}
		else if (clickedName == "lb2" && levelacvtiv2)
		{
			if (MainMenu.soundbool)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(3);
		}
		else if (clickedName == "lb3" && levelacvtiv3)
		{
			if (MainMenu.soundbool)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(4);
		}
		else if (clickedName == "lb4" && levelacvtiv4)
		{
			if (MainMenu.soundbool)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(5);
		}
		else if (clickedName == "lb5" && levelacvtiv5)
		{
			if (MainMenu.soundbool)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(6);
		}
		else if (clickedName == "lb6" && levelacvtiv6)
		{
			if (MainMenu.soundbool)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(7);
		}
	}

	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}
}
