/*
 * Drives a level's HUD and end-of-level windows. Each frame Update looks for any object tagged
 * EL1, and once none remain the level is marked clear and progress is saved. OnGUI draws the fire
 * and zoom icons every pass, then a clear window while levelClear is set or a failure window while
 * life.kill is set. Each window's buttons reset score.Sco when they load a scene. Start clears
 * both static flags because statics keep their values across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelGui : MonoBehaviour
{
	public Texture2D fireIcon;

	public Texture2D zoom;

	public GameObject remainingEnemy;

	[NonSerialized]
	public static bool levelClear;

	public Texture levelcomp;

	public Texture restart;

	public Texture restart1;

	public Texture playnext;

	public Texture menu;

	public Texture gamefinished;

	public virtual void Start()
	{
		levelClear = false;
		life.kill = false;
	}

	public virtual void Update()
	{
		remainingEnemy = GameObject.FindGameObjectWithTag("EL1");
		if (remainingEnemy == null)
		{
			levelClear = true;
			// This runs on every frame once no EL1 object remains; the guards in SaveLevelProgress
			// stop repeated calls from rewriting the saved value.
			SaveLevelProgress();
		}
	}

	public virtual void OnGUI()
	{
		// Both sides of each icon use Screen.width, so the icons stay square; e.g. on 1280x720 the
		// fire icon is 128x128 at (1024, 504).
		GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.width * 0.1f), fireIcon);
		GUI.DrawTexture(new Rect(Screen.width * 0.785f, Screen.height * 0.47f, Screen.width * 0.13f, Screen.width * 0.13f), zoom);
		if (levelClear)
		{
			GUI.Window(0, new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.6f), LevelClearWindow, string.Empty);
		}
		if (life.kill)
		{
			GUI.Window(0, new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.6f), LevelFailedWindow, string.Empty);
		}
	}

	public virtual void LevelClearWindow(int windowID)
	{
		// Play-next does nothing while scene 7 is loaded, so the last level offers only restart.
		if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), playnext, string.Empty) && Application.loadedLevel != 7)
		{
			Application.LoadLevel(Application.loadedLevel + 1);
			score.Sco = 0;
		}
		if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), restart, string.Empty))
		{
			Application.LoadLevel(Application.loadedLevel);
			score.Sco = 0;
		}
		GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.2f), levelcomp);
	}

	public virtual void LevelFailedWindow(int windowID)
	{
		if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.15f), menu, string.Empty))
		{
			Application.LoadLevel(0);
			score.Sco = 0;
		}
		if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.4f, Screen.width * 0.15f, Screen.height * 0.15f), restart1, string.Empty))
		{
			Application.LoadLevel(Application.loadedLevel);
			score.Sco = 0;
		}
		GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.4f, Screen.height * 0.2f), gamefinished);
	}

	/// <summary>
	/// Maps the scene index to progress: scene 2 stores 1, scene 3 stores 2, and so on up to scene
	/// 6, which stores 5. The value only ever rises, in both levels.gamelevel and the savelevel
	/// preference. Scene 7 and all other scenes store nothing.
	/// </summary>
	public virtual void SaveLevelProgress()
	{
		if (Application.loadedLevel == 2)
		{
			if (levels.gamelevel < 1)
			{
				levels.gamelevel = 1;
				PlayerPrefs.SetInt("savelevel", levels.gamelevel);
			}
		}
		else if (Application.loadedLevel == 3)
		{
			if (levels.gamelevel < 2)
			{
				levels.gamelevel = 2;
				PlayerPrefs.SetInt("savelevel", levels.gamelevel);
			}
		}
		else if (Application.loadedLevel == 4)
		{
			if (levels.gamelevel < 3)
			{
				levels.gamelevel = 3;
				PlayerPrefs.SetInt("savelevel", levels.gamelevel);
			}
		}
		else if (Application.loadedLevel == 5)
		{
			if (levels.gamelevel < 4)
			{
				levels.gamelevel = 4;
				PlayerPrefs.SetInt("savelevel", levels.gamelevel);
			}
		}
		else if (Application.loadedLevel == 6 && levels.gamelevel < 5)
		{
			levels.gamelevel = 5;
			PlayerPrefs.SetInt("savelevel", levels.gamelevel);
		}
	}
}
