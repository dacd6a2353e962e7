using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class levels : MonoBehaviour
{
	public object clickedName;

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
		GameObject gameObject = GameObject.Find("lb1");
		GameObject gameObject2 = GameObject.Find("lb2");
		GameObject gameObject3 = GameObject.Find("lb3");
		GameObject gameObject4 = GameObject.Find("lb4");
		GameObject gameObject5 = GameObject.Find("lb5");
		GameObject gameObject6 = GameObject.Find("lb6");
		levelacvtiv1 = true;
		// A level unlocks once gamelevel is at least its number minus one; for example gamelevel 2
		// unlocks lb2 and lb3. lb1 is always active.
		if (!((float)gamelevel <= 0.9f))
		{
			levelacvtiv2 = true;
			gameObject2.guiTexture.texture = levelImage2;
		}
		if (!((float)gamelevel <= 1.9f))
		{
			levelacvtiv3 = true;
			gameObject3.guiTexture.texture = levelImage3;
		}
		if (!((float)gamelevel <= 2.9f))
		{
			levelacvtiv4 = true;
			gameObject4.guiTexture.texture = levelImage4;
		}
		if (!((float)gamelevel <= 3.9f))
		{
			levelacvtiv5 = true;
			gameObject5.guiTexture.texture = levelImage5;
		}
		if (!((float)gamelevel <= 4.9f))
		{
			levelacvtiv6 = true;
			gameObject6.guiTexture.texture = levelImage6;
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
		bool flag = true;
		clickedName = gameObject.name;
		if (RuntimeServices.EqualityOperator(clickedName, "lb1") && levelacvtiv1)
		{
			if (MainMenu.soundbool == flag)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			// Health is reset to 120 before each level loads.
			life.HEALTH = 120;
			Application.LoadLevel(2);
		}
		else if (RuntimeServices.EqualityOperator(clickedName, "lb2") && levelacvtiv2)
		{
			if (MainMenu.soundbool == flag)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(3);
		}
		else if (RuntimeServices.EqualityOperator(clickedName, "lb3") && levelacvtiv3)
		{
			if (MainMenu.soundbool == flag)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(4);
		}
		else if (RuntimeServices.EqualityOperator(clickedName, "lb4") && levelacvtiv4)
		{
			if (MainMenu.soundbool == flag)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(5);
		}
		else if (RuntimeServices.EqualityOperator(clickedName, "lb5") && levelacvtiv5)
		{
			if (MainMenu.soundbool == flag)
			{
				audio.Play();
			}
			StartCoroutine(Load());
			life.HEALTH = 120;
			Application.LoadLevel(6);
		}
		else if (RuntimeServices.EqualityOperator(clickedName, "lb6") && levelacvtiv6)
		{
			if (MainMenu.soundbool == flag)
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
