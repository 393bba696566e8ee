// The host's part of the game: builds the first stage in code, as its scene would hold it, and
// plays it on the stand-in engine. Each line of standard input is one frame of 1/60 s holding the
// words on it (left, right, up, down, space, z, escape, enter); "wait N" is N empty frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Stage assigns these again each time it builds the scene, so after a reload the status line reads
// the new objects.
GameObject player = null, score = null;
GameObject[] gauge = null, gameOver = null, goalMenu = null;
EventSystem events = null;
Stage();

string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// A line starting with wait runs N frames with no words held; any other line is one frame with
	// its words held.
	bool wait = words.FirstOrDefault() == "wait";
	int frames = wait ? int.Parse(words[1]) : 1;
	// Enter acts before the frames run, and does nothing when nothing is selected or the selection
	// has no LoadScene.
	if (words.Contains("enter"))
		events.currentSelectedGameObject?.GetComponent<LoadScene>()?.LoadGame();
	// A recorded load means the scene was emptied: Stage is rebuilt and the line's frames run on
	// it, while any other scene name ends the program. Clearing loadedScene keeps the rebuild to
	// once per load.
	if (SceneManager.loadedScene != null)
	{
		Console.WriteLine("scene " + SceneManager.loadedScene);
		if (SceneManager.loadedScene != "Stage")
			return;
		SceneManager.loadedScene = null;
		Stage();
	}
	for (int i = 0; i < frames; i++)
	{
		// Frame clears the input at its end, so words last one frame and are set again before each
		// one.
		foreach (var word in wait ? Array.Empty<string>() : words)
			if (word is "left" or "right" or "up" or "down")
				Input.axes[word is "left" or "right" ? "Horizontal" : "Vertical"] = word is "left" or "down" ? -1 : 1;
			else
				Input.keysDown.Add(word);
		SceneManager.Frame(1 / 60f);
	}
	var at = player.transform.position;
	// Only scene objects are counted, so the bullet prefabs taken out of the scene never add to
	// the counts.
	Console.WriteLine($"player ({at.x:0.00}, {at.y:0.00}) life {Player.life} {(player.GetComponent<Player>().isGrounded ? "grounded" : "airborne")}"
		+ $" | {score.GetComponent<Text>().text} | bullets {SceneManager.objects.Count(o => o.GetComponent<Bullet>() != null)}"
		+ $" enemy bullets {SceneManager.objects.Count(o => o.GetComponent<enemyBulletMigi>() != null)} | gauge {Shown(gauge)}"
		+ $" | game over {Shown(gameOver)} | goal {Shown(goalMenu)} | selected {events.currentSelectedGameObject?.name ?? "-"}"
		+ $" | cursor {Cursor.lockState}{(Cursor.visible ? "" : " hidden")}");
}

// The '-' stands for no active object.
string Shown(GameObject[] objects) => string.Join(",", objects.Where(o => o.activeSelf).Select(o => o.name).DefaultIfEmpty("-"));

GameObject Make(string name, string tag, float x, float y, params Type[] types)
{
	var go = new GameObject(name, types) { tag = tag };
	go.transform.position = new Vector3(x, y, 0);
	return go;
}

// The object must already carry a BoxCollider2D.
GameObject Box(GameObject go, float width, float height, bool trigger = false)
{
	var box = go.GetComponent<BoxCollider2D>();
	box.size = new Vector2(width, height);
	box.isTrigger = trigger;
	return go;
}

// Builds retry (loads Stage), title (loads Title) and panel in that order, all hidden. Stage hands
// them out by index as uiButton, uiButton2 and obj.
GameObject[] Menu(string name)
{
	var menu = new[] { Make(name + " retry", "Untagged", 0, 0, typeof(Button_SE), typeof(LoadScene), typeof(AudioSource)),
		Make(name + " title", "Untagged", 0, 0, typeof(Button_SE), typeof(LoadScene), typeof(AudioSource)), Make(name + " panel", "Untagged", 0, 0) };
	menu[0].GetComponent<LoadScene>().sceneName = "Stage";
	menu[1].GetComponent<LoadScene>().sceneName = "Title";
	foreach (var go in menu)
	{
		go.SetActive(false);
		if (go.GetComponent<Button_SE>() is Button_SE se)
			se.audioSource = go.GetComponent<AudioSource>();
	}
	return menu;
}

void Stage()
{
	// The impact prefab comes first because both bullet prefabs point at it.
	var impact = SceneManager.Prefab(Make("impact", "Untagged", 0, 0, typeof(bumTime)));
	var bullet = SceneManager.Prefab(Box(Make("bullet", "Untagged", 0, 0, typeof(Bullet), typeof(Rigidbody2D), typeof(BoxCollider2D)), 0.2f, 0.2f, true));
	bullet.GetComponent<Bullet>().prefab = impact;
	var enemyBullet = SceneManager.Prefab(Box(Make("enemy bullet", "Untagged", 0, 0, typeof(enemyBulletMigi), typeof(Rigidbody2D), typeof(BoxCollider2D)), 0.2f, 0.2f, true));
	enemyBullet.GetComponent<enemyBulletMigi>().prefab = impact;

	player = Make("Player", "Player", 0, 0, typeof(Player), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource), typeof(BoxCollider2D));
	var p = player.GetComponent<Player>();
	(p.spd, p.cooltime, p.thrust, p.shootB, p.prefab) = (6, 0.3f, 300, KeyCode.Z, bullet);
	Make("Main Camera", "MainCamera", 0, 0, typeof(cr), typeof(Curorlock)).GetComponent<cr>().Player = player;
	// The player's box is 1×1 at y 0 and the ground's top is at -0.5. Since |0 - (-1)| = 1 equals
	// (1 + 1) / 2, the player starts touching the ground.
	Box(Make("ground", "zimen", 0, -1, typeof(BoxCollider2D)), 100, 1);
	Box(Make("ladder", "hasigo", 3, 1.5f, typeof(BoxCollider2D)), 1, 4, true);
	Box(Make("pickup", "Untagged", 5, 0, typeof(Reper), typeof(AudioSource), typeof(BoxCollider2D)), 1, 1, true);
	// The box has no Rigidbody2D, so only objects that have one, such as the player, can touch it.
	Make("box", "obj", 8, 0, typeof(box), typeof(BoxCollider2D));
	var turret = Make("turret", "enemy", -8, 0, typeof(HandoMigi), typeof(AudioSource), typeof(BoxCollider2D)).GetComponent<HandoMigi>();
	(turret.BulletRate, turret.StopRate, turret.prefab1) = (2, 10, enemyBullet);

	var life = Make("life gauge", "Untagged", 0, 0, typeof(LifeConut)).GetComponent<LifeConut>();
	// Eleven hidden objects, life1 to life11, wired in order to obj through obj11.
	gauge = Enumerable.Range(1, 11).Select(i => Make("life" + i, "Untagged", 0, 0)).ToArray();
	foreach (var go in gauge)
		go.SetActive(false);
	(life.obj, life.obj2, life.obj3, life.obj4, life.obj5, life.obj6) = (gauge[0], gauge[1], gauge[2], gauge[3], gauge[4], gauge[5]);
	(life.obj7, life.obj8, life.obj9, life.obj10, life.obj11) = (gauge[6], gauge[7], gauge[8], gauge[9], gauge[10]);
	score = Make("score", "Untagged", 0, 0, typeof(Text), typeof(ScoreSystem));
	events = Make("EventSystem", "Untagged", 0, 0, typeof(EventSystem)).GetComponent<EventSystem>();

	gameOver = Menu("game over");
	(p.uiButton, p.uiButton2, p.obj, p.uiEvent) = (gameOver[0], gameOver[1], gameOver[2], events);
	goalMenu = Menu("goal");
	var g = Make("goal", "goal", 12, 0, typeof(goal), typeof(BoxCollider2D)).GetComponent<goal>();
	(g.uiButton, g.uiButton2, g.obj, g.uiEvent) = (goalMenu[0], goalMenu[1], goalMenu[2], events);
}
