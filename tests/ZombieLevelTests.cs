/*
 * Drives the zombie-shooter scripts through the frame loop: the level buttons and their saved
 * unlocks, the level HUD's win and lose windows, the biting and dying zombie, the bullet, an enemy
 * patrol, a chaser, the help overlay and the Escape restarter. Helpers build each object with the
 * parts its script reads, and the tests step frames, send messages such as OnMouseDown and
 * OnCollisionEnter, or click where the HUD drew a texture the frame before. Statics such as
 * life.HEALTH, score.Sco and savelevel carry state between the scripts, and Scene's constructor
 * clears them for each test.
 */
using System;
using UnityEngine;
using Xunit;

public class ZombieLevelTests : Scene
{
	static GameObject[] LevelButtons(Texture2D sixthPicture)
	{
		GameObject[] buttons = new GameObject[6];
		for (int n = 0; n < 6; n++)
		{
			buttons[n] = new GameObject("lb" + (n + 1));
			buttons[n].AddComponent<GUITexture>();
			buttons[n].AddComponent<AudioSource>();
			buttons[n].AddComponent<levels>().levelImage6 = sixthPicture;
		}
		// One frame runs each button's Start, which sets its picture from the saved progress.
		FrameLoop.Step(0.05f);
		return buttons;
	}

	[Fact]
	public void SavedLevelUnlocksTheSixthButtonAndItLoadsSceneSeven()
	{
		// A savelevel of 5 unlocks the sixth button; soundbool on lets its click play the button's
		// sound.
		PlayerPrefs.SetInt("savelevel", 5);
		MainMenu.soundbool = true;
		Texture2D picture = new Texture2D();
		GameObject[] buttons = LevelButtons(picture);
		Assert.Same(picture, buttons[5].guiTexture.texture);
		FrameLoop.Send(buttons[5], "OnMouseDown");
		Assert.Equal(new object[] { 7 }, Application.loads);
		Assert.Equal(120, life.HEALTH);
		Assert.True(buttons[5].audio.isPlaying);
	}

	[Fact]
	public void LockedLevelButtonDoesNothingAndEscapeGoesToTheMenu()
	{
		GameObject[] buttons = LevelButtons(new Texture2D());
		// With nothing saved the second button is locked, so a click loads nothing.
		FrameLoop.Send(buttons[1], "OnMouseDown");
		Assert.Empty(Application.loads);
		Input.pressed.Add(KeyCode.Escape);
		FrameLoop.Step(0.05f);
		Assert.Contains(0, Application.loads);
	}

	static LevelGui Hud()
	{
		LevelGui hud = new GameObject("hud").AddComponent<LevelGui>();
		hud.fireIcon = new Texture2D();
		hud.zoom = new Texture2D();
		hud.levelcomp = new Texture2D();
		hud.restart = new Texture2D();
		hud.restart1 = new Texture2D();
		hud.playnext = new Texture2D();
		hud.menu = new Texture2D();
		hud.gamefinished = new Texture2D();
		// Returns without a frame, so the caller can set loadedLevel, the score and enemies before
		// the HUD's first OnGUI.
		return hud;
	}

	[Fact]
	public void ClearedLevelSavesProgressAndNextLoadsTheFollowingScene()
	{
		Application.loadedLevel = 2;
		score.Sco = 30;
		LevelGui hud = Hud();
		GameObject zombie = new GameObject("zombie") { tag = "EL1" };
		FrameLoop.Step(0.05f);
		Assert.Contains(GUI.drawn, d => d.image == hud.fireIcon);
		Assert.Contains(GUI.drawn, d => d.image == hud.zoom);
		Assert.DoesNotContain(GUI.drawn, d => d.image == hud.levelcomp);
		// Destroyed now, the zombie goes at the end of the next frame; within the two frames run
		// the HUD saves savelevel 1 for scene 2 and draws the level-complete window.
		UnityEngine.Object.Destroy(zombie);
		Run(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("savelevel"));
		Assert.Contains(GUI.drawn, d => d.image == hud.levelcomp);
		// Next loads scene 3, the one after 2, and sets the score back to 0.
		Click(hud.playnext);
		Assert.Equal(new object[] { 3 }, Application.loads);
		Assert.Equal(0, score.Sco);
	}

	[Fact]
	public void ProgressNeverDropsAndTheLastLevelOnlyRestarts()
	{
		levels.gamelevel = 3;
		Application.loadedLevel = 2;
		LevelGui hud = Hud();
		FrameLoop.Step(0.05f);
		// Saved progress of 3 stays 3 when scene 2 is cleared: a clear lowers nothing.
		Assert.Equal(3, levels.gamelevel);
		Application.loadedLevel = 7;
		FrameLoop.Step(0.05f);
		// Scene 7 is the last level: with nothing tagged EL1 it is clear at once, next loads
		// nothing and restart reloads 7.
		Click(hud.playnext);
		Assert.Empty(Application.loads);
		Click(hud.restart);
		Assert.Equal(new object[] { 7 }, Application.loads);
	}

	[Fact]
	public void DeathShowsTheLoseWindowAndTheRestartedLevelIsPlayable()
	{
		Application.loadedLevel = 3;
		new GameObject("zombie") { tag = "EL1" };
		GameObject player = new GameObject("player");
		player.AddComponent<life>();
		LevelGui hud = Hud();
		FrameLoop.Step(0.05f);
		// Zero health makes life.Update set kill; after that one frame the HUD draws the lose
		// window.
		life.HEALTH = 0;
		score.Sco = 20;
		FrameLoop.Step(0.05f);
		Assert.Contains(GUI.drawn, d => d.image == hud.gamefinished);
		Click(hud.restart1);
		Assert.Equal(new object[] { 3 }, Application.loads);
		Assert.Equal(0, score.Sco);
		// The scene loads anew, with a new player and HUD.
		UnityEngine.Object.Destroy(player);
		UnityEngine.Object.Destroy(hud.gameObject);
		// This frame removes the old player and HUD, so the ones added next start as in a freshly
		// loaded scene, with health back at 120 and no lose window.
		FrameLoop.Step(0.05f);
		new GameObject("player").AddComponent<life>();
		hud = Hud();
		Run(0.1f);
		Assert.Equal(120, life.HEALTH);
		Assert.DoesNotContain(GUI.drawn, d => d.image == hud.gamefinished);
		// Health below zero counts as death as well; the lose window's menu button then loads
		// scene 0.
		life.HEALTH = -5;
		FrameLoop.Step(0.05f);
		Click(hud.menu);
		Assert.Equal(0, Application.loadedLevel);
	}

	static Zombie AddZombie(GameObject player, float distance)
	{
		// Tagged EL1, the tag the bullet and the HUD's level check go by.
		GameObject body = new GameObject("zombie") { tag = "EL1" };
		body.transform.position = new Vector3(0f, 0f, distance);
		body.AddComponent<Animation>();
		body.AddComponent<AudioSource>();
		Zombie zombie = body.AddComponent<Zombie>();
		zombie.player = player;
		zombie.blood = new Texture2D();
		return zombie;
	}

	[Fact]
	public void ZombieStopsWithinSevenUnitsAndBites()
	{
		GameObject player = new GameObject("player");
		player.AddComponent<AudioSource>();
		player.AddComponent<life>();
		Zombie zombie = AddZombie(player, 13f);
		// From 13 units the zombie still walks after 1 s and is biting by 1.5 s, stopped between 6
		// and 7 units off.
		Run(1f);
		Assert.False(zombie.isBiting);
		Run(0.5f);
		Assert.Equal("standBite", zombie.animation.playing);
		Assert.Contains(GUI.drawn, d => d.image == zombie.blood);
		Vector3 stop = zombie.transform.position;
		Assert.InRange(stop.z, 6f, 7f);
		int health = life.HEALTH;
		Run(0.8f);
		Assert.False(player.audio.isPlaying);
		Run(0.4f);
		// The player's sound starts between 0.8 s and 1.2 s into the bite, and the biting zombie
		// does not move.
		Assert.True(player.audio.isPlaying);
		Assert.Equal(stop, zombie.transform.position);
		// 5 health every 0.2 s over the last 1.2 s.
		Assert.InRange(health - life.HEALTH, 25, 30);
		// Two bullets kill it, and the dying zombie bites no more.
		Collision hit = new Collision { other = new GameObject("bullet") { tag = "Bullet" } };
		FrameLoop.Send(zombie.gameObject, "OnCollisionEnter", hit);
		FrameLoop.Send(zombie.gameObject, "OnCollisionEnter", hit);
		health = life.HEALTH;
		Run(1f);
		Assert.Equal(health, life.HEALTH);
	}

	[Fact]
	public void FirstBulletStaggersTheZombieAndTheSecondKillsIt()
	{
		Zombie zombie = AddZombie(new GameObject("player"), 30f);
		Run(0.5f);
		// From 30 units it covers 2 to 3 units in 0.5 s, so it walks 4 to 6 units a second.
		Assert.InRange(zombie.transform.position.z, 27f, 28f);
		Collision hit = new Collision { other = new GameObject("bullet") { tag = "Bullet" } };
		FrameLoop.Send(zombie.gameObject, "OnCollisionEnter", hit);
		Assert.Equal("getHit", zombie.animation.playing);
		Vector3 staggered = zombie.transform.position;
		Run(0.7f);
		// A hit holds the zombie in place for at least 0.7 s; by 0.9 s it runs again.
		Assert.Equal(staggered, zombie.transform.position);
		Run(0.2f);
		Assert.Equal("run", zombie.animation.playing);
		Assert.NotEqual(staggered, zombie.transform.position);
		FrameLoop.Send(zombie.gameObject, "OnCollisionEnter", hit);
		Assert.Equal("death", zombie.animation.playing);
		Assert.Equal(10, score.Sco);
		Run(2f);
		Assert.NotNull(GameObject.Find("zombie"));
		Run(0.2f);
		// The body stays 2 s after the kill and is gone by 2.2 s, removed at the end of the frame
		// its destroy time passes.
		Assert.Null(GameObject.Find("zombie"));
	}

	[Fact]
	public void BulletSoundsAtStartAndGoesWhenItHitsAnEnemy()
	{
		MainMenu.soundbool = true;
		GameObject bullet = new GameObject("bullet");
		bullet.AddComponent<AudioSource>();
		bullet.AddComponent<CollisionDestroyer>();
		FrameLoop.Step(0.05f);
		Assert.True(bullet.audio.isPlaying);
		FrameLoop.Send(bullet, "OnCollisionEnter", new Collision { other = new GameObject("wall") });
		FrameLoop.Step(0.05f);
		// A hit on an object without the EL1 tag leaves the bullet; a hit on one tagged EL1
		// destroys it by the end of the next frame.
		Assert.NotNull(GameObject.Find("bullet"));
		FrameLoop.Send(bullet, "OnCollisionEnter", new Collision { other = new GameObject("zombie") { tag = "EL1" } });
		FrameLoop.Step(0.05f);
		Assert.Null(GameObject.Find("bullet"));
	}

	// Takes a patrol through its three targets and gives where it heads after the last.
	static Vector3 DestinationAfterTheLastTarget(bool loop)
	{
		GameObject enemy = new GameObject("enemy");
		enemy.transform.position = new Vector3(0f, 0f, -30f);
		NavMeshAgent agent = enemy.AddComponent<NavMeshAgent>();
		EnemyPatrol patrol = enemy.AddComponent<EnemyPatrol>();
		patrol.loop = loop;
		patrol.targets = new Transform[3];
		for (int n = 0; n < 3; n++)
		{
			patrol.targets[n] = new GameObject("target").transform;
			patrol.targets[n].position = new Vector3(20f * n, 0f, 0f);
		}
		FrameLoop.Step(0.05f);
		foreach (Transform target in patrol.targets)
		{
			Assert.Equal(target.position, agent.destination);
			// Standing on the target makes the agent's remainingDistance 0, and within the three
			// frames run the patrol moves the destination on.
			enemy.transform.position = target.position;
			Run(0.15f);
		}
		return agent.destination;
	}

	[Fact]
	public void PatrolGoesRoundTheTargetsAndLoopsOnlyWhenSet()
	{
		// Looping heads back to the first target at the origin; without it the destination stays
		// on the last target at x 40.
		Assert.Equal(new Vector3(0f, 0f, 0f), DestinationAfterTheLastTarget(true));
		Assert.Equal(new Vector3(40f, 0f, 0f), DestinationAfterTheLastTarget(false));
	}

	[Fact]
	public void ChaserWalksFromAfarAndFiresWithinEightUnits()
	{
		GameObject chaser = new GameObject("chaser");
		chaser.AddComponent<NavMeshAgent>();
		chaser.AddComponent<Animation>();
		NavMesh chase = chaser.AddComponent<NavMesh>();
		chase.target = new GameObject("player");
		chase.target.transform.position = new Vector3(0f, 0f, 20f);
		FrameLoop.Step(0.05f);
		Assert.Equal(chase.target.transform.position, chaser.GetComponent<NavMeshAgent>().destination);
		Assert.Equal("Walking", chaser.animation.playing);
		// At 7 units from the player, within eight, the chaser stops walking and fires; at 20
		// units it walked.
		chaser.transform.position = new Vector3(0f, 0f, 13f);
		FrameLoop.Step(0.05f);
		Assert.Equal("Fire_standing", chaser.animation.playing);
	}

	[Fact]
	public void HelpOverlayCoversTheScreen()
	{
		HelpOverlay overlay = new GameObject("help").AddComponent<HelpOverlay>();
		overlay.help = new Texture2D();
		FrameLoop.Step(0.05f);
		// The help texture fills the whole screen, 800 by 480 as Screen sets it.
		Assert.Contains((new Rect(0f, 0f, Screen.width, Screen.height), overlay.help), GUI.drawn);
	}

	[Fact]
	public void EscapeGoesBackToTheMenuWithTheSpinner()
	{
		Application.loadedLevel = 4;
		new GameObject("restarter").AddComponent<Restarter>();
		// The first frame runs Start; Escape pressed in the next frame loads scene 0 and starts
		// the large Android spinner.
		FrameLoop.Step(0.05f);
		Input.pressed.Add(KeyCode.Escape);
		FrameLoop.Step(0.05f);
		Assert.Equal(new object[] { 0 }, Application.loads);
		Assert.Equal(AndroidActivityIndicatorStyle.Large, Handheld.indicatorStyle);
		Assert.True(Handheld.indicatorStarted);
	}
}
