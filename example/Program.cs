// The start: plays Unity's part for scene 2, the first zombie level, with the stand-in's frame
// loop. A zombie walks at the player and bites; the player fires two bullets into it, and the
// level is clear once it is gone.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Application.loadedLevel = 2;
		GameObject player = new GameObject("player");
		player.AddComponent<AudioSource>();
		player.AddComponent<life>();
		GameObject body = new GameObject("zombie");
		body.tag = "EL1";
		body.transform.position = new Vector3(0f, 0f, 7.5f);
		Animation moves = body.AddComponent<Animation>();
		body.AddComponent<AudioSource>();
		Zombie zombie = body.AddComponent<Zombie>();
		zombie.player = player;
		zombie.blood = new Texture2D();
		LevelGui hud = new GameObject("hud").AddComponent<LevelGui>();
		hud.fireIcon = new Texture2D();
		hud.zoom = new Texture2D();
		hud.levelcomp = new Texture2D();
		hud.restart = new Texture2D();
		hud.restart1 = new Texture2D();
		hud.playnext = new Texture2D();
		hud.menu = new Texture2D();
		hud.gamefinished = new Texture2D();
		Collision bullet = new Collision { other = new GameObject("bullet") { tag = "Bullet" } };
		int health = 0;
		int points = 0;
		string clip = null;
		// 20 frames a second for 5 seconds; the bullets land at 1.5 s and 2.5 s.
		for (int frame = 1; frame <= 100; frame++)
		{
			if (frame == 31 || frame == 51)
			{
				Console.WriteLine(string.Format("{0,4:0.00} s: ", Time.time) + "a bullet hits the zombie");
				FrameLoop.Send(body, "OnCollisionEnter", bullet);
			}
			FrameLoop.Step(0.05f);
			string at = string.Format("{0,4:0.00} s: ", Time.time);
			if (moves.playing != clip)
			{
				clip = moves.playing;
				Console.WriteLine(at + "the zombie plays \"" + clip + "\", " + Vector3.Distance(body.transform.position, player.transform.position).ToString("0.0") + " units from the player");
			}
			if (life.HEALTH != health)
			{
				health = life.HEALTH;
				Console.WriteLine(at + "health " + health);
			}
			if (score.Sco != points)
			{
				points = score.Sco;
				Console.WriteLine(at + "score " + points);
			}
			if (LevelGui.levelClear && GUI.drawn.Exists(d => d.image == hud.levelcomp))
			{
				Console.WriteLine(at + "the zombie is gone: level clear, the window offers Next and Restart");
				Console.WriteLine(at + "saved \"savelevel\" " + PlayerPrefs.GetInt("savelevel"));
				break;
			}
		}
	}
}
