/*
 * Plays the bus-mission scripts through the frame loop and checks what each leaves behind: the
 * main menu's music and sound toggles and its Back-to-quit, the mission level list with its locks
 * and loads, the scene sound, the task buttons, the checkpoint trigger, the waypoints and a wheel
 * that follows its collider. Each test builds its objects with the Scene helpers, steps frames so
 * Awake and Start run, then drives input by touches, mouse, held keys or sent messages. Scene's
 * constructor resets the frame loop, so prefs, loads and the scripts' static fields start empty in
 * every test.
 */
using System;
using UnityEngine;
using Xunit;

public class BusMissionTests : Scene
{
	/// <summary>
	/// Places the play, music and sound buttons 100 pixels apart, so a tap one pixel inside one
	/// 50-pixel button misses the others.
	/// </summary>
	static MainMenu Menu()
	{
		GameObject screen = new GameObject("menu");
		screen.AddComponent<AudioSource>();
		MainMenu menu = screen.AddComponent<MainMenu>();
		menu.musicSelectors = Textures(2);
		menu.soundSelectors = Textures(2);
		menu.playSelectors = Textures(2);
		menu.play = Button(0f);
		menu.music = Button(100f);
		menu.sound = Button(200f);
		// One frame runs the menu's Awake and Start, so the prefs and textures it sets up are in
		// place when the caller checks them.
		FrameLoop.Step(0.05f);
		return menu;
	}

	[Fact]
	public void FirstLaunchPlaysMusicAndTouchesFlipTheToggles()
	{
		MainMenu menu = Menu();
		Assert.True(menu.audio.isPlaying);
		Assert.Same(menu.musicSelectors[0], menu.music.texture);
		Assert.Equal(1, PlayerPrefs.GetInt("first"));
		Assert.True(MainMenu.soundbool);
		Tap(TouchPhase.Began, menu.music);
		Assert.Equal(1, PlayerPrefs.GetInt("MusicON"));
		Assert.False(menu.audio.isPlaying);
		Assert.Same(menu.musicSelectors[1], menu.music.texture);
		Tap(TouchPhase.Began, menu.sound);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Same(menu.soundSelectors[1], menu.sound.texture);
		Assert.False(MainMenu.soundbool);
		Tap(TouchPhase.Began, menu.play);
		Assert.Same(menu.playSelectors[1], menu.play.texture);
		// An Ended touch on another button puts play back to its first texture but loads nothing;
		// only an Ended touch on play loads LevelSelection.
		Tap(TouchPhase.Ended, menu.sound);
		Assert.Same(menu.playSelectors[0], menu.play.texture);
		Assert.Empty(Application.loads);
		Tap(TouchPhase.Ended, menu.play);
		Assert.Equal(new object[] { "LevelSelection" }, Application.loads);
	}

	static void HoldBack(float seconds)
	{
		// The frame loop clears held keys after each frame, so Escape is added again before every
		// one; Math.Round keeps 0.3 / 0.05 at 6 frames even if the float division falls just short
		// of 6.
		for (int n = 0; n < Math.Round(seconds / 0.05f); n++)
		{
			Input.held.Add(KeyCode.Escape);
			FrameLoop.Step(0.05f);
		}
	}

	[Fact]
	public void LaterLaunchFollowsThePrefsAndHeldBackQuits()
	{
		PlayerPrefs.SetInt("first", 1);
		PlayerPrefs.SetInt("MusicON", 1);
		PlayerPrefs.SetInt("Sound", 1);
		// Set on beforehand, so the check below shows that Start turns it off when Sound is 1.
		MainMenu.soundbool = true;
		MainMenu menu = Menu();
		Assert.False(menu.audio.isPlaying);
		Assert.Same(menu.musicSelectors[1], menu.music.texture);
		Assert.Same(menu.soundSelectors[1], menu.sound.texture);
		Assert.False(MainMenu.soundbool);
		Application.platform = RuntimePlatform.Android;
		HoldBack(0.3f);
		Assert.False(Application.quitAsked);
		// Twelve frames, 0.6 s, of holding bring the quit that six frames did not, so the hold
		// needed lies past 0.3 s and within 0.6 s.
		HoldBack(0.3f);
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void MissionLevelsUnlockUpToMissionClearAndLoadTheCity()
	{
		PlayerPrefs.SetInt("MissionClear", 1);
		GameObject screen = new GameObject("select");
		screen.AddComponent<AudioSource>();
		SelectLevel select = screen.AddComponent<SelectLevel>();
		select.back = Button(0f);
		// Placed at x -100, where no tap in this test lands.
		select.laoding = Button(-100f);
		select.levels = new[] { Button(100f), Button(200f), Button(300f) };
		select.lockedImg = new[] { new GameObject("lock"), new GameObject("lock"), new GameObject("lock") };
		select.normalTexutre = Textures(3);
		select.levelSecelctor = Textures(3);
		select.backSecelctor = Textures(2);
		FrameLoop.Step(0.05f);
		// MissionClear 1 unlocks levels up to index 1: the second lock is hidden, the third still
		// shows.
		Assert.False(select.lockedImg[1].active);
		Assert.True(select.lockedImg[2].active);
		Assert.False(select.laoding.active);
		Tap(TouchPhase.Began, select.levels[1]);
		Assert.Same(select.levelSecelctor[1], select.levels[1].texture);
		Tap(TouchPhase.Ended, select.levels[2]);
		Assert.Empty(Application.loads);
		Tap(TouchPhase.Ended, select.levels[1]);
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(new object[] { "TheCity" }, Application.loads);
		Assert.True(select.laoding.active);
		Tap(TouchPhase.Ended, select.back);
		Assert.Equal("MainMenu", Application.loads[1]);
		Application.platform = RuntimePlatform.Android;
		// The frame loop clears held keys after the first frame of the Run, so Escape is held for
		// one frame only; the MainMenu load still comes after 0.15 s and by 0.25 s.
		Input.held.Add(KeyCode.Escape);
		Run(0.15f);
		Assert.Equal(2, Application.loads.Count);
		Run(0.1f);
		Assert.Equal("MainMenu", Application.loads[2]);
	}

	[Fact]
	public void SceneSoundFollowsTheSoundPref()
	{
		GameObject on = new GameObject("on");
		on.AddComponent<AudioSource>();
		on.AddComponent<Sound>();
		// With no Sound pref saved the scene's AudioSource plays; once Sound is 1, a new source
		// that was already playing is stopped.
		FrameLoop.Step(0.05f);
		Assert.True(on.audio.isPlaying);
		PlayerPrefs.SetInt("Sound", 1);
		GameObject off = new GameObject("off");
		off.AddComponent<AudioSource>().Play();
		off.AddComponent<Sound>();
		FrameLoop.Step(0.05f);
		Assert.False(off.audio.isPlaying);
	}

	static void ClickOn(GUITexture button)
	{
		Input.mouseDown = true;
		// One pixel inside the button's inset puts the press on that button only.
		Input.mousePosition = new Vector3(button.pixelInset.x + 1f, 1f, 0f);
		FrameLoop.Step(0.05f);
	}

	[Fact]
	public void TaskReplayReloadsAndNextLoadsItsLevel()
	{
		Application.loadedLevel = 3;
		Task task = new GameObject("task").AddComponent<Task>();
		task.replay = Button(0f);
		task.next = Button(100f);
		task.levelIndex = 5;
		ClickOn(task.replay);
		ClickOn(task.next);
		// Replay reloads the loaded scene, 3, and next loads its levelIndex, 5, in the order
		// clicked.
		Assert.Equal(new object[] { 3, 5 }, Application.loads);
	}

	// The bus stays in the trigger for the seconds, in frames of 1/8 s.
	static void Stay(Trigger trigger, Collider bus, float seconds)
	{
		// 2.875 s gives 23 frames and 0.25 s two; eighths are exact in float, so seconds * 8 lands
		// on whole counts.
		for (int n = 0; n < seconds * 8f; n++)
		{
			FrameLoop.Step(0.125f);
			FrameLoop.Send(trigger.gameObject, "OnTriggerStay", bus);
		}
	}

	[Fact]
	public void CheckpointCountsOnceTheBusStaysThreeSeconds()
	{
		GameObject child = new GameObject("arrow");
		child.AddComponent<Animation>().Play("bounce");
		Trigger trigger = new GameObject("checkpoint").AddComponent<Trigger>();
		trigger.child = child;
		GameObject bus = new GameObject("bus") { tag = "Bus" };
		Collider body = bus.AddComponent<Collider>();
		FrameLoop.Send(trigger.gameObject, "OnTriggerEnter", body);
		Assert.Null(child.animation.playing);
		Stay(trigger, body, 2f);
		// Leaving restarts the count: 2 s before the exit plus 2.875 s after it would pass 3 s,
		// yet only the 25th frame after the exit, at 3.125 s, sets checkPoint to 1.
		FrameLoop.Send(trigger.gameObject, "OnTriggerExit", body);
		Stay(trigger, body, 2.875f);
		Assert.Equal(0, GameManager.checkPoint);
		Stay(trigger, body, 0.25f);
		Assert.Equal(1, GameManager.checkPoint);
		// The trigger destroys its own object when it counts, and the frame loop removes it at the
		// end of that frame, so Find no longer sees it.
		Assert.Null(GameObject.Find("checkpoint"));
	}

	[Fact]
	public void WaypointLeadsOnToTheNextWithinSixUnits()
	{
		WayPoint first = new GameObject("first").AddComponent<WayPoint>();
		WayPoint next = new GameObject("next").AddComponent<WayPoint>();
		first.next = next;
		first.isStart = true;
		first.transform.position = new Vector3(0f, 0f, 10f);
		first.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		next.transform.position = new Vector3(0f, 0f, 30f);
		// Selecting the first waypoint makes the frame loop send it OnDrawGizmosSelected besides
		// OnDrawGizmos.
		FrameLoop.selected = first.gameObject;
		FrameLoop.Step(0.05f);
		Assert.Same(first, WayPoint.start);
		Assert.Equal(first.transform.position, first.CalculateTargetPosition(new Vector3(0f, 0f, 0f)));
		// From z 5 the first waypoint is 5 units off, within six, so the target moves on to the
		// next waypoint; from the origin, 10 units off, it stays.
		Assert.Equal(next.transform.position, first.CalculateTargetPosition(new Vector3(0f, 0f, 5f)));
		Assert.Equal(first.transform.rotation, first.CalculateTargetRotation(default(Vector3)));
		Assert.Equal(next.transform.rotation, first.CalculateTargetRotation2(default(Vector3)));
		Assert.Equal(10f, first.CalPosition());
		Assert.Contains((first.transform.position, "Waypoint.tif"), Gizmos.icons);
		// Exactly one green line, from the first waypoint to the next; the next waypoint, with no
		// next of its own, draws none.
		Assert.Equal(new[] { (first.transform.position, next.transform.position, Color.green) }, Gizmos.lines);
	}

	[Fact]
	public void WheelSitsOnTheGroundTurnsWithSteerAndRollsWithRpm()
	{
		WheelCollider collider = new GameObject("collider").AddComponent<WheelCollider>();
		collider.radius = 0.5f;
		collider.suspensionDistance = 0.3f;
		collider.steerAngle = 30f;
		collider.rpm = 10f;
		collider.transform.position = new Vector3(0f, 0.6f, 0f);
		WheelAlignment_Script wheel = new GameObject("wheel").AddComponent<WheelAlignment_Script>();
		wheel.CorrespondingCollider = collider;
		for (int n = 0; n < 5; n++)
		{
			FrameLoop.Step(0.25f);
		}
		// The ray down from 0.6 meets the ground 0.6 below, within suspensionDistance plus radius,
		// 0.8, so the wheel rests one radius, 0.5, above the ground.
		Assert.Equal(0.5f, wheel.transform.position.y, 4);
		// 10 rpm rolls 60 degrees a second: the fifth frame shows what the four before it rolled,
		// pitched 60 degrees and steered 30.
		Vector3 facing = wheel.transform.rotation * Vector3.forward;
		// Forward pitched 60 degrees is (0, -sin 60, cos 60); steering 30 about y then gives x =
		// 0.5 sin 30 = 0.25 and z = 0.5 cos 30 = 0.433.
		Assert.Equal(0.25f, facing.x, 3);
		Assert.Equal(-0.866f, facing.y, 3);
		Assert.Equal(0.433f, facing.z, 3);
		collider.transform.position = new Vector3(0f, 2f, 0f);
		FrameLoop.Step(0.25f);
		// From height 2 the ray of 0.8 misses the ground, and the wheel hangs suspensionDistance
		// below the collider: 2 - 0.3 = 1.7.
		Assert.Equal(1.7f, wheel.transform.position.y, 4);
	}
}
