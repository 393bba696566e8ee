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
	// The fields obj, obj2 ... obj11 of the life gauges.
	protected static readonly string[] Gauge = new[] { "obj" }.Concat(Enumerable.Range(2, 10).Select(i => "obj" + i)).ToArray();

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

	// Runs frames of 1/60 s unless told otherwise, with an axis and a key held in each.
	protected static void Play(int frames, string axis = null, float value = 0, string key = null, float deltaTime = 1 / 60f)
	{
		for (int i = 0; i < frames; i++)
		{
			if (axis != null)
				Input.axes[axis] = value;
			if (key != null)
				Input.keysDown.Add(key);
			SceneManager.Frame(deltaTime);
		}
	}

	protected static int Count(string name) => SceneManager.objects.Count(o => o.name == name);

	// Hands the script a new hidden object, named after the field, for each field named.
	protected static GameObject[] Hidden(object script, params string[] fields) => fields.Select(field =>
	{
		var go = Make(field, 0, 0);
		go.SetActive(false);
		script.GetType().GetField(field).SetValue(script, go);
		return go;
	}).ToArray();

	protected static string Shown(GameObject[] objects) => string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name));

	// What the script shows after one frame in a new scene, handed a hidden object for each field.
	protected static string ShownAfterAFrame(Type script, string[] fields)
	{
		SceneManager.Clear();
		var objects = Hidden(Make("display", 0, 0, script).GetComponent(script), fields);
		Play(1);
		return Shown(objects);
	}

	// Each shot flies its own step a frame; it stops on "zimen" or not, and on the player it costs 1
	// life, leaves its impact prefab where it was and is gone.
	protected static void CheckShots(params (Type type, float dx, float dy, bool stopsOnGround)[] shots)
	{
		foreach (var (type, dx, dy, stopsOnGround) in shots)
		{
			SceneManager.Clear();
			var player = PlayerObject(0, 10);
			var ground = Make("zimen", 0, -10, typeof(BoxCollider2D));
			var impact = SceneManager.Prefab(Make("impact", 0, 0));
			GameObject Shot(float x, float y)
			{
				var shot = Trigger(Make("shot", x, y, type, typeof(Rigidbody2D), typeof(BoxCollider2D)));
				type.GetField("prefab").SetValue(shot.GetComponent(type), impact);
				return shot;
			}
			var flying = Shot(0, 0);
			Play(1);
			Assert.Equal(dx, flying.transform.position.x, 3);
			Assert.Equal(dy, flying.transform.position.y, 3);
			flying.transform.position = ground.transform.position;
			Play(1);
			Assert.Equal(stopsOnGround, !SceneManager.objects.Contains(flying));
			var hit = Shot(0, 10);
			Play(1);
			Assert.Equal(9f, Player.life);
			Assert.DoesNotContain(hit, SceneManager.objects);
			Assert.Equal(0f, SceneManager.objects.Last(o => o.name == "impact").transform.position.x);
			Assert.Equal(10f, SceneManager.objects.Last(o => o.name == "impact").transform.position.y);
		}
	}
}
