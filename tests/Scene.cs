using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays in a new session of the frame loop.
public abstract class Scene
{
	protected Scene()
	{
		FrameLoop.Reset();
	}

	protected static void Run(float seconds)
	{
		for (int n = 0; n < Math.Round(seconds / 0.05f); n++)
		{
			FrameLoop.Step(0.05f);
		}
	}

	protected static Texture2D[] Textures(int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int n = 0; n < count; n++)
		{
			textures[n] = new Texture2D();
		}
		return textures;
	}

	protected static GUITexture Button(float x)
	{
		GUITexture button = new GameObject("button").AddComponent<GUITexture>();
		button.pixelInset = new Rect(x, 0f, 50f, 50f);
		return button;
	}

	// A frame with one touch on the button.
	protected static void Tap(TouchPhase phase, GUITexture button)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(button.pixelInset.x + 1f, 1f) } };
		FrameLoop.Step(0.05f);
	}

	// A frame with a click where the frame before drew the image.
	protected static void Click(Texture image)
	{
		Rect rect = GUI.drawn.Find(d => d.image == image).rect;
		GUI.click = new Vector2(rect.x + 1f, rect.y + 1f);
		FrameLoop.Step(0.05f);
	}
}
