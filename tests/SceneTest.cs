using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static state (Player.life, ScoreSystem.score, ...), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the smallest scene for its job on the stand-in engine and runs it frame by frame.
public abstract class SceneTest
{
	protected SceneTest() => SceneManager.Clear();

	protected static GameObject Make(string tag, float x, float y, params Type[] types)
	{
		var go = new GameObject(tag, types) { tag = tag };
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	protected static GameObject Trigger(GameObject go)
	{
		go.GetComponent<BoxCollider2D>().isTrigger = true;
		return go;
	}

	protected static GameObject PlayerObject(float x = 0, float y = 0) =>
		Make("Player", x, y, typeof(Player), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource), typeof(BoxCollider2D));

	// Runs frames of 1/60 s, with an axis and a key held in each.
	protected static void Play(int frames, string axis = null, float value = 0, string key = null)
	{
		for (int i = 0; i < frames; i++)
		{
			if (axis != null)
				Input.axes[axis] = value;
			if (key != null)
				Input.keysDown.Add(key);
			SceneManager.Frame(1 / 60f);
		}
	}

	protected static int Count(string name) => SceneManager.objects.Count(o => o.name == name);
}
