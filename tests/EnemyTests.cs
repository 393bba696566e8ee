/*
 * Checks the enemy scripts by running small scenes of enemies, shots, a player and targets for
 * counted frames. It then reads back positions, player life, spawned counts, sounds played and
 * score text.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EnemyTests : SceneTest
{
	/// <summary>
	/// BulletRate is set by reflection, so every type passed must declare a public field of that
	/// name. A rate of 100 keeps an enemy from firing during a test.
	/// </summary>
	static Component Enemy(Type type, float x, float bulletRate)
	{
		var enemy = Make("enemy", x, 0, type, typeof(Animator), typeof(AudioSource), typeof(BoxCollider2D)).GetComponent(type);
		type.GetField("BulletRate").SetValue(enemy, bulletRate);
		return enemy;
	}

	[Fact]
	public void TurretsFireTheirPrefabsEveryBulletRateWithTheirSound()
	{
		var shot = SceneManager.Prefab(Make("shot", 0, 0));
		var left = (hando)Enemy(typeof(hando), 0, 1);
		var right = (HandoMigi)Enemy(typeof(HandoMigi), 10, 1);
		var three = (syotogan)Enemy(typeof(syotogan), 20, 1);
		var stopped = (hando)Enemy(typeof(hando), 30, 1);
		(left.StopRate, left.prefab1, right.StopRate, right.prefab1, stopped.StopRate, stopped.prefab1) = (10, shot, 10, shot, 0.5f, shot);
		(three.prefab1, three.prefab2, three.prefab3, three.offset) = (shot, shot, shot, new Vector2(-1, 0.5f));
		// 55 frames (0.92 s) are under BulletRate 1, while 65 frames let each firing turret shoot
		// once. The turret at 30 with StopRate 0.5 fires nothing.
		Play(55);
		Assert.Equal(0, Count("shot"));
		Play(10);
		var shots = SceneManager.objects.Where(o => o.name == "shot").Select(o => o.transform.position);
		// hando at 0 gives x -0.5 and HandoMigi at 10 gives 10.5. syotogan at 20 with offset (-1,
		// 0.5) gives three shots at (19, 0.5).
		Assert.Equal(new[] { -0.5f, 10.5f, 19, 19, 19 }, shots.Select(p => p.x).OrderBy(x => x));
		Assert.Equal(new[] { 0.2f, 0.2f, 0.5f, 0.5f, 0.5f }, shots.Select(p => p.y).OrderBy(y => y));
		Assert.Single(left.attackAudio.played);
		Assert.Single(three.attackAudio.played);
		// At 125 frames each firing turret has shot twice: 2 × 5 = 10.
		Play(60);
		Assert.Equal(10, Count("shot"));
	}

	[Fact]
	public void TouchingATurretCostsOneAndThreeHitsKillIt()
	{
		foreach (var type in new[] { typeof(hando), typeof(HandoMigi), typeof(syotogan) })
		{
			// Clear empties the scene, so each type is checked alone with a new player.
			SceneManager.Clear();
			var player = PlayerObject(5, 0);
			var turret = Enemy(type, 0, 100).gameObject;
			Play(1);
			player.transform.position = new Vector3(1, 0, 0);
			Play(1);
			Assert.Equal(9f, Player.life);
			// Two hits leave the turret in the scene, and the third removes it by the next frame.
			turret.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
			turret.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
			Play(1);
			Assert.Contains(turret, SceneManager.objects);
			turret.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
			Play(1);
			Assert.DoesNotContain(turret, SceneManager.objects);
		}
	}

	[Fact]
	public void EnemyShotsFlyTheirWayAndCostThePlayerOne()
	{
		// 10 / 60 ≈ 0.167 is what 10 units a second covers in one 60th of a second. The syotogan
		// shots use fixed numbers.
		float step = 10 / 60f;
		CheckShots((typeof(EnemyBullet), -step, 0, true), (typeof(enemyBulletMigi), step, 0, false),
			(typeof(syotoganBullet1), -0.2f, 0, true), (typeof(syotoganBullet2), -0.2f, 0.05f, true), (typeof(syotoganBullet3), -0.2f, -0.05f, true),
			(typeof(SyotoganBulletMigi), 0.2f, 0, false), (typeof(SyotoganBulletMigi2), 0.2f, 0.05f, false), (typeof(SyotoganBulletMigi3), 0.2f, -0.05f, false));
	}

	[Fact]
	public void GuruneExplodesAfterBulletRateHurtingFiveThenOrIsKilledByThreeHits()
	{
		var player = PlayerObject(5, 0);
		var bomb = (gurune)Enemy(typeof(gurune), 0, 2.5f);
		var killed = Enemy(typeof(gurune), -10, 100).gameObject;
		Play(1);
		player.transform.position = new Vector3(1, 0, 0);
		Play(1);
		Assert.Equal(9f, Player.life);
		player.transform.position = new Vector3(5, 0, 0);
		// 152 frames (2.53 s) pass BulletRate 2.5, so the bomb is exploding and its sound has
		// played once.
		Play(150);
		Assert.True(bomb.animator.GetBool("bakuhatu"));
		Assert.Single(bomb.attackAudio.played);
		player.transform.position = new Vector3(1, 0, 0);
		Play(1);
		// A touch during the explosion costs five, 9 to 4, and the bomb stays for up to 40 more
		// frames.
		Assert.Equal(4f, Player.life);
		Assert.Contains(bomb.gameObject, SceneManager.objects);
		Play(40);
		Assert.DoesNotContain(bomb.gameObject, SceneManager.objects);
		for (int i = 0; i < 3; i++)
			killed.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
		Play(1);
		Assert.DoesNotContain(killed, SceneManager.objects);
	}

	[Fact]
	public void MoversGoLeftOrHeadForWhereTheirTargetWasAtStart()
	{
		var left = Make("mover", 0, 0, typeof(syotoganMove));
		var target = Make("target", 3, 4);
		var homing = Make("grene", 0, 0, typeof(greneMove));
		homing.GetComponent<greneMove>().targetObject = target;
		Play(1);
		target.transform.position = new Vector3(-3, -4, 0);
		Play(1);
		Assert.Equal(-0.4f, left.transform.position.x, 3);
		// (0.06, 0.08) lies along (3, 4) / 5, toward where the target was at Start, although it
		// now sits at (-3, -4).
		Assert.Equal(0.06f, homing.transform.position.x, 3);
		Assert.Equal(0.08f, homing.transform.position.y, 3);
	}

	[Fact]
	public void MeteorsDropFallAndBreakMissilesCostTwo()
	{
		var effect = SceneManager.Prefab(Make("effect", 0, 0));
		var meteor = SceneManager.Prefab(Trigger(Make("meteor", 0, 0, typeof(meteo), typeof(AudioSource), typeof(Rigidbody2D), typeof(BoxCollider2D))));
		meteor.GetComponent<meteo>().prefab = effect;
		var spawner = Make("spawner", 0, 10, typeof(meteoSpon), typeof(AudioSource)).GetComponent<meteoSpon>();
		(spawner.BulletRate, spawner.prefab) = (0.5f, meteor);
		Make("zimen", 50, 0, typeof(BoxCollider2D));
		var player = PlayerObject(-50, 0);
		while (Count("meteor") == 0)
			Play(1);
		var falling = SceneManager.objects.Single(o => o.name == "meteor");
		Assert.Equal(new Vector3(0, 9, -1), falling.transform.position);
		Play(2);
		// Two frames take it from 9 to 8.6, 0.2 a frame.
		Assert.Equal(8.6f, falling.transform.position.y, 3);
		Assert.Single(falling.GetComponent<AudioSource>().played);
		// Placed on the object named zimen, the meteor leaves the scene and an effect appears at
		// (50, 0.5, -1).
		falling.transform.position = new Vector3(50, 0, 0);
		Play(1);
		Assert.DoesNotContain(falling, SceneManager.objects);
		Assert.Equal(new Vector3(50, 0.5f, -1), SceneManager.objects.Single(o => o.name == "effect").transform.position);
		Play(30);
		Assert.Equal(1, Count("meteor"));
		var missile = Trigger(Make("missile", -50, 5, typeof(misairu), typeof(Rigidbody2D), typeof(BoxCollider2D)));
		missile.GetComponent<misairu>().prefab = effect;
		Play(1);
		// One frame drops the missile from 5 to 4.8. On the player it costs two, leaves 8 and adds
		// a second effect.
		Assert.Equal(4.8f, missile.transform.position.y, 3);
		missile.transform.position = player.transform.position;
		Play(1);
		Assert.Equal(8f, Player.life);
		Assert.Equal(2, Count("effect"));
		Assert.DoesNotContain(missile, SceneManager.objects);
	}

	[Fact]
	public void FallingBlockIsGoneAfterAnyCollision()
	{
		var block = Make("block", 0, 0, typeof(desu), typeof(BoxCollider2D));
		var other = Make("Untagged", 5, 0, typeof(Rigidbody2D), typeof(BoxCollider2D));
		// Contact needs a Rigidbody2D, which only the other object has. At x 5 the 1-wide boxes
		// are apart, and at x 1 their edges meet.
		Play(1);
		Assert.Contains(block, SceneManager.objects);
		other.transform.position = new Vector3(1, 0, 0);
		Play(1);
		Assert.DoesNotContain(block, SceneManager.objects);
	}

	[Fact]
	public void KilledEnemiesAwardTheirScoreWhichTheTextShows()
	{
		var text = Make("score", 0, 0, typeof(Text), typeof(ScoreSystem)).GetComponent<Text>();
		var enemies = new[] { typeof(gurune), typeof(HandoMigi), typeof(syotogan) }.Select((type, i) => Enemy(type, 10 * i, 100).gameObject).ToList();
		var exploding = Enemy(typeof(gurune), 50, 0).gameObject;
		// Set to 5 first so that "Score : 0" after one frame shows the reset.
		ScoreSystem.score = 5;
		Play(1);
		Assert.Equal("Score : 0", text.text);
		// Three damage kills each of the three, and BulletRate 0 makes the fourth explode and
		// leave within 45 frames. 30 is the total once all four are gone.
		enemies.ForEach(e => e.SendMessage("ApplyDamage", 3, SendMessageOptions.DontRequireReceiver));
		Play(45);
		Assert.DoesNotContain(exploding, SceneManager.objects);
		Assert.Equal("Score : 30", text.text);
		var score = text.GetComponent<ScoreSystem>();
		// 30 + 5 - 10 = 25.
		score.AddScore(5);
		score.Subtract(10);
		Play(1);
		Assert.Equal("Score : 25", text.text);
	}
}
