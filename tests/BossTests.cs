/*
 * Checks the boss scripts by building a few objects, running a counted number of frames and
 * reading back positions, life, spawned counts and which objects remain. Frame counts treat 60
 * frames as one second.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BossTests : SceneTest
{
	static GameObject Boss(Type type) =>
		Make("boss", 0, 0, type, typeof(AudioSource), typeof(SpriteRenderer), typeof(Animator), typeof(BoxCollider2D));

	[Fact]
	public void BossStartsAtFiftyHurtsOnTouchAndLeavesObj2WhereItStood()
	{
		// Starting at 3 lets the check below show that the boss sets its static life to 50 in its
		// first frame.
		Bosu.life = 3;
		var player = PlayerObject(5, 0);
		var boss = Boss(typeof(Bosu));
		// The object in the boss's obj2 is parked far away, so the last check proves it was moved
		// to where the boss died.
		var wreck = Hidden(boss.GetComponent<Bosu>(), "obj2")[0];
		wreck.transform.position = new Vector3(20, 20, 0);
		Play(1);
		Assert.Equal(50f, Bosu.life);
		player.transform.position = new Vector3(1, 0, 0);
		Play(1);
		Assert.Equal(9f, Player.life);
		// 49 of 50 leaves life at 1, so the object stays hidden until the final point.
		boss.SendMessage("ApplyDamage", 49, SendMessageOptions.DontRequireReceiver);
		Assert.False(wreck.activeSelf);
		boss.transform.position = new Vector3(2, 3, 0);
		boss.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
		Play(1);
		Assert.True(wreck.activeSelf);
		Assert.Equal(new Vector3(2, 3, 0), wreck.transform.position);
		Assert.DoesNotContain(boss, SceneManager.objects);
	}

	[Fact]
	public void BossGaugeShowsTheObjectsItsCodeSetsForLife50_23And0()
	{
		foreach (var (life, shown) in new[] { (50f, "obj"), (23f, "obj6"), (0f, "obj11") })
		{
			Bosu.life = life;
			Assert.Equal(shown, ShownAfterAFrame(typeof(BosuLifeConut), Gauge));
		}
	}

	[Fact]
	public void MoveEnemysFiresClosesInAndRestartsOnItsFifteenSecondCycle()
	{
		var kibako = Make("kibako", -10, 0);
		Make("kibako2", 10, 0);
		Make("kibako3", 20, 0);
		var boss = Boss(typeof(MoveEnemys));
		var m = boss.GetComponent<MoveEnemys>();
		(m.targetObject0, m.BulletRate) = (kibako, 0.51f);
		(m.prefab1, m.prefab4) = (SceneManager.Prefab(Make("left", 0, 0)), SceneManager.Prefab(Make("right", 0, 0)));
		// 175 frames is about 2.9 s. Left shots come in pairs, so their count is even.
		Play(175);
		int left = Count("left");
		Assert.True(left >= 8 && left % 2 == 0);
		// Frames 175 to 355 (2.9 to 5.9 s) add no shots, and by their end the boss has closed in
		// on kibako at x -10.
		Play(180);
		Assert.Equal(left, Count("left"));
		Assert.Equal(0, Count("right"));
		Assert.InRange(boss.transform.position.x, -11f, -9f);
		Play(180);
		Assert.InRange(Count("right"), 40, 60);
		Assert.True(Count("right") % 2 == 0);
		Play(330);
		Assert.InRange(boss.transform.position.x, 9f, 11f);
		// This brings the total to 905 frames, about 15.1 s. A moveTime of at most 1 shows the
		// timer restarted at 15 s, and targetObject0 is kibako again.
		Play(40);
		Assert.Equal(9.5f, boss.transform.position.x, 3);
		Assert.Same(kibako, m.targetObject0);
		Assert.InRange(m.moveTime, 0f, 1f);
	}

	[Fact]
	public void MoveEnemysDebugFiresWarpsAndReleasesTheSevenWayBurst()
	{
		var boss = Boss(typeof(MoveEnemysDebug));
		var m = boss.GetComponent<MoveEnemysDebug>();
		var collider = boss.GetComponent<BoxCollider2D>();
		(m.targetObject0, m.BulletRate) = (Make("kibako", -10, 0), 0.5f);
		(m.prefab1, m.prefab4) = (SceneManager.Prefab(Make("left", 0, 0)), SceneManager.Prefab(Make("right", 0, 0)));
		(m.all1, m.all2, m.all3, m.all4, m.all5, m.all6, m.all7) = (Shot(1), Shot(2), Shot(3), Shot(4), Shot(5), Shot(6), Shot(7));
		static GameObject Shot(int i) => SceneManager.Prefab(Make("all" + i, 0, 0));
		void At(int seconds, bool colliderOn, float x, float y)
		{
			// Plays up to an absolute time: seconds * 60 minus the frames already in moveTime. For
			// example, moveTime 9 and At(12) play 180 frames.
			Play(seconds * 60 - (int)Math.Round(m.moveTime * 60));
			Assert.Equal(colliderOn, collider.enabled);
			Assert.Equal(x, boss.transform.position.x, 3);
			Assert.Equal(y, boss.transform.position.y, 3);
		}
		At(9, true, 0, 0);
		Assert.True(Count("left") > 0 && Count("left") % 2 == 0);
		At(12, false, 0, 0);
		At(15, true, -8.51f, -2.74f);
		Assert.True(boss.GetComponent<SpriteRenderer>().flipX);
		Assert.Equal(0, Count("right"));
		At(18, true, -8.51f, -2.74f);
		Assert.True(Count("right") > 0);
		At(24, false, -8.51f, -2.74f);
		// all1 to all7 are released together between 27 and 33 s, so every count matches all1.
		At(27, true, 0, 4.54f);
		Assert.Equal(0, Count("all1"));
		At(33, true, 0, 4.54f);
		Assert.True(Count("all1") > 0);
		Assert.All(Enumerable.Range(2, 6), i => Assert.Equal(Count("all1"), Count("all" + i)));
		At(36, false, 0, 4.54f);
		At(39, true, 0, -2.75f);
		At(42, false, 0, -2.75f);
		At(45, true, 8.51f, -2.73f);
		// 90 more frames reach 46.5 s, so a moveTime of at most 1.5 means it went back to zero at
		// or after 45 s.
		Play(90);
		Assert.InRange(m.moveTime, 0f, 1.5f);
	}

	[Fact]
	public void SpornFiresVolleysOfFiveStoppingFrom3To6And9To14()
	{
		var sporn = Make("sporn", 0, 0, typeof(BossBulletSporn)).GetComponent<BossBulletSporn>();
		var shot = SceneManager.Prefab(Make("shot", 0, 0));
		(sporn.prefab2, sporn.prefab3, sporn.prefab4, sporn.prefab5, sporn.prefab6, sporn.BulletRate) = (shot, shot, shot, shot, shot, 0.51f);
		// 35 frames (0.58 s) pass BulletRate 0.51 once, giving one volley of five: two at y -0.2
		// and three at 0.4.
		Play(35);
		Assert.Equal(new[] { -0.2f, -0.2f, 0.4f, 0.4f, 0.4f }, SceneManager.objects.Where(o => o.name == "shot").Select(o => o.transform.position.y));
		Play(140);
		int first = Count("shot");
		Assert.Equal(25, first);
		// Frames 175 to 355 (2.9 to 5.9 s) fall inside the 3 to 6 s pause.
		Play(180);
		Assert.Equal(first, Count("shot"));
		Play(200);
		int second = Count("shot");
		Assert.InRange(second, first + 100, first + 175);
		// Frames 555 to 835 (9.25 to 13.9 s) fall inside the 9 to 14 s pause. The 70 after reach
		// 15.1 s, where moveTime restarts.
		Play(280);
		Assert.Equal(second, Count("shot"));
		Play(70);
		Assert.True(Count("shot") > second);
		Assert.InRange(sporn.moveTime, 0f, 1f);
	}

	[Fact]
	public void BossSlidesRightAfterJumpRate()
	{
		var boss = Make("boss", 0, 0, typeof(BossMove));
		boss.GetComponent<BossMove>().jumpRate = 1;
		// 55 frames (0.92 s) are under jumpRate 1, so x stays 0.
		Play(55);
		Assert.Equal(0f, boss.transform.position.x);
		Play(10);
		float x = boss.transform.position.x;
		Assert.True(x > 0);
		Play(1);
		Assert.Equal(x + 0.1f, boss.transform.position.x, 3);
	}

	[Fact]
	public void BossShotsFlyTheirWayAndCostThePlayerOne()
	{
		CheckShots((typeof(BossBullet), 0.2f, 0, true), (typeof(BossBullet2), -0.2f, 0, true), (typeof(BossBullet3), 0.2f, 0.2f, true),
			(typeof(BossBllet4), 0.2f, -0.2f, true), (typeof(BossBullet5), -0.2f, 0.2f, true), (typeof(BossBullet6), -0.2f, -0.2f, true),
			(typeof(AllBullet1), -0.2f, -0.2f, true), (typeof(AllBullet2), 0.2f, -0.2f, true), (typeof(AllBullet3), -0.2f, 0, true),
			(typeof(AllBullet4), 0.2f, 0, true), (typeof(AllBullet5), 0, -0.2f, true), (typeof(AllBullet6), -0.4f, -0.2f, true),
			(typeof(AllBullet7), 0.4f, -0.2f, true));
	}

	[Fact]
	public void TimedEffectsAreGoneAfterTheirTime()
	{
		var bum = Make("bum", 0, 0, typeof(bumTime));
		var busu = Make("busu", 0, 0, typeof(BusuBulletTime));
		var sound = Make("sound", 0, 0, typeof(BulletTime), typeof(AudioSource));
		// At 28 frames (0.47 s) all three remain and the sound has played once. At 32 only busu is
		// left, and it goes between frames 172 and 184 (2.9 to 3.1 s).
		Play(28);
		Assert.Equal(3, SceneManager.objects.Count);
		Assert.Single(sound.GetComponent<AudioSource>().played);
		Play(4);
		Assert.Equal(new[] { busu }, SceneManager.objects);
		Play(140);
		Assert.Single(SceneManager.objects);
		Play(12);
		Assert.Empty(SceneManager.objects);
	}
}
