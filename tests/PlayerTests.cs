/*
 * Drives the Player script and its companions (Bullet, box, Reper, LifeConut, LifeConut2,
 * Button_SE) through small scenes one frame at a time, then reads positions, velocities, animator
 * values, life and which objects are shown. The life checks read the static Player.life, so their
 * expected values only hold while the tests run one at a time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerTests : SceneTest
{
	[Fact]
	public void WalkMovesSpdASecondAtAnyFrameRateFacingTheWayWalked()
	{
		var player = PlayerObject();
		player.GetComponent<Player>().spd = 6;
		// Ten frames of 1/60 s at spd 6 move the player 6 × 10/60 = 1 unit to the right.
		Play(10, "Horizontal", 1);
		Assert.Equal(1f, player.transform.position.x, 3);
		Assert.False(player.GetComponent<SpriteRenderer>().flipX);
		Assert.Equal(6f, player.GetComponent<Animator>().GetFloat("Speed_h"));
		// Twenty frames of 1/120 s walking left cover 6 × 20/120 = 1 unit, back to 0. The distance
		// matches the earlier walk although the frames are half as long.
		Play(20, "Horizontal", -1, deltaTime: 1 / 120f);
		Assert.Equal(0f, player.transform.position.x, 3);
		Assert.True(player.GetComponent<SpriteRenderer>().flipX);
		// A frame with no axis value is expected to set Speed_h back to 0.
		Play(1);
		Assert.Equal(0f, player.GetComponent<Animator>().GetFloat("Speed_h"));
	}

	[Fact]
	public void ClimbInsideALadderWithGravityOffAndDownOnlyWhenAirborne()
	{
		var player = PlayerObject();
		var p = player.GetComponent<Player>();
		var rb = player.GetComponent<Rigidbody2D>();
		p.spd = 6;
		var ladder = Trigger(Make("hasigo", 5, 0, typeof(BoxCollider2D)));
		// Up is pressed away from the ladder here, so the height must stay at 0.
		Play(2, "Vertical", 1);
		Assert.Equal(0f, player.transform.position.y);
		ladder.transform.position = player.transform.position;
		// The velocity is set so the next check can show that the ladder sets it to zero.
		rb.velocity = new Vector2(1, 1);
		Play(3, "Vertical", 1);
		Assert.Equal(0.2f, player.transform.position.y, 3);
		Assert.Equal(0f, rb.velocity.magnitude);
		Assert.Equal(0f, rb.gravityScale);
		// One frame down while airborne takes 6 × 1/60 = 0.1 off the height.
		Play(1, "Vertical", -1);
		Assert.Equal(0.1f, player.transform.position.y, 3);
		// Once grounded, pressing down must leave the height at 0.1.
		p.isGrounded = true;
		Play(1, "Vertical", -1);
		Assert.Equal(0.1f, player.transform.position.y, 3);
		// With the ladder moved away, hasigoStay must clear and gravity must come back to 1.
		ladder.transform.position = new Vector3(5, 0, 0);
		Play(2);
		Assert.False(p.hasigoStay);
		Assert.Equal(1f, rb.gravityScale);
	}

	[Fact]
	public void JumpOnlyWhileStandingOnGroundOrObj()
	{
		var player = PlayerObject();
		var p = player.GetComponent<Player>();
		var rb = player.GetComponent<Rigidbody2D>();
		p.thrust = 5;
		// The solid ground under the player is what sets isGrounded.
		var ground = Make("zimen", 0, -1, typeof(BoxCollider2D));
		Play(1);
		Assert.True(p.isGrounded);
		Play(1, key: "space");
		Assert.Equal(5f, rb.velocity.y);
		// With the ground moved away, the player is airborne and a jump press must do nothing.
		ground.transform.position = new Vector3(0, -5, 0);
		Play(1);
		Assert.False(p.isGrounded);
		Play(1, key: "space");
		// The velocity stays at 5 instead of rising to 10, so the airborne press added no thrust.
		Assert.Equal(5f, rb.velocity.y);
		// A solid obj and a kabe trigger are added so that a jump is allowed again, this time on
		// the joystick button.
		Make("obj", 0, 1, typeof(BoxCollider2D));
		Trigger(Make("kabe", 0, 0, typeof(BoxCollider2D)));
		Play(2);
		Play(1, key: "joystick 1 button 1");
		// 10 is the 5 left from before plus another thrust of 5.
		Assert.Equal(10f, rb.velocity.y);
		Assert.True(player.GetComponent<Animator>().GetBool("kabe"));
	}

	[Fact]
	public void ShootFiresOneBulletTheWayItFacesThenWaitsForTheCooltime()
	{
		var player = PlayerObject();
		var p = player.GetComponent<Player>();
		(p.cooltime, p.shootB, p.spd) = (0.5f, KeyCode.Z, 60);
		p.prefab = SceneManager.Prefab(Make("bullet", 0, 0, typeof(Bullet), typeof(Rigidbody2D)));
		// One frame walking left at spd 60 moves the player 60 × 1/60 = 1 unit and makes it face
		// left.
		Play(1, "Horizontal", -1);
		Play(1, key: "z");
		var bullet = SceneManager.objects.Single(o => o.name == "bullet");
		// The bullet appears at x -1 and 0.2 higher, and flies left because the player faces left.
		Assert.Equal(-1f, bullet.transform.position.x);
		Assert.Equal(0.2f, bullet.transform.position.y);
		Play(6);
		// After six more frames the bullet has moved one more unit to the left, a rate of 10 units
		// a second.
		Assert.Equal(-2f, bullet.transform.position.x, 3);
		Assert.Single(player.GetComponent<AudioSource>().played);
		// Only seven frames (about 0.12 s) have passed, which is less than the 0.5 s cooltime, so
		// no second bullet is fired.
		Play(1, key: "z");
		Assert.Equal(1, Count("bullet"));
		// About 38 frames (0.63 s) have now passed, which is longer than the cooltime, so the next
		// press fires.
		Play(30);
		Play(1, key: "z");
		Assert.Equal(2, Count("bullet"));
	}

	[Fact]
	public void BulletDamagesEnemyObjAndZimenLeavingItsImpactAndPassesOtherTags()
	{
		var impact = SceneManager.Prefab(Make("impact", 0, 0));
		var targets = new[] { Make("obj", 0, 0, typeof(box), typeof(BoxCollider2D)), Make("enemy", 10, 0, typeof(box), typeof(BoxCollider2D)),
			Make("zimen", 20, 0, typeof(BoxCollider2D)), Make("Untagged", 30, 0, typeof(box), typeof(BoxCollider2D)) };
		var shots = targets.Select(t =>
		{
			// Speed 0 keeps each shot sitting on its target, so the hit happens in the first
			// frame.
			var shot = Trigger(Make("bullet", t.transform.position.x, 0, typeof(Bullet), typeof(Rigidbody2D), typeof(BoxCollider2D)));
			(shot.GetComponent<Bullet>().prefab, shot.GetComponent<Bullet>().speed) = (impact, 0);
			return shot;
		}).ToArray();
		Play(1);
		// The obj and the enemy, each with a box, are destroyed. Zimen has no box and stays, and
		// the Untagged box is never hit.
		Assert.Equal(new[] { false, false, true, true }, targets.Select(SceneManager.objects.Contains));
		// Every shot is gone except the one on the Untagged target, which passes through.
		Assert.Equal(new[] { false, false, false, true }, shots.Select(SceneManager.objects.Contains));
		// An impact is expected at x 0, 10 and 20, where the obj, enemy and zimen shots hit.
		Assert.Equal(new[] { 0f, 10f, 20f }, SceneManager.objects.Where(o => o.name == "impact").Select(o => o.transform.position.x));
	}

	[Fact]
	public void DamageKnocksBackAwayFromTheFacingAndIsIgnoredForTwoSeconds()
	{
		var player = PlayerObject();
		var p = player.GetComponent<Player>();
		Play(1);
		// SendMessage reaches ApplyDamage in the same way an enemy's message would.
		player.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
		Assert.Equal(9f, Player.life);
		// Facing right, the knockback pushes the player 0.3 to the left.
		Assert.Equal(-0.3f, player.transform.position.x, 3);
		Assert.True(player.GetComponent<Animator>().GetBool("Damege"));
		// 110 frames is about 1.83 s, still inside the two seconds, so this hit is ignored.
		Play(110);
		p.ApplyDamage(1);
		Assert.Equal(9f, Player.life);
		// After 125 frames (about 2.08 s) the window is over. A damage of 0 is sent to show that
		// it costs no life.
		Play(15);
		p.ApplyDamage(0);
		Assert.Equal(9f, Player.life);
		// Facing left, the knockback goes to the right and brings the player back to 0.
		player.GetComponent<SpriteRenderer>().flipX = true;
		p.ApplyDamage(1);
		Assert.Equal(8f, Player.life);
		Assert.Equal(0f, player.transform.position.x, 3);
	}

	[Fact]
	public void DeathShowsTheMenuSelectsItsFirstButtonAndStopsThePlayer()
	{
		var player = PlayerObject();
		var p = player.GetComponent<Player>();
		p.uiEvent = Make("events", 0, 0, typeof(EventSystem)).GetComponent<EventSystem>();
		var menu = Hidden(p, "uiButton", "uiButton2", "obj");
		var se = menu[0].AddComponent<Button_SE>();
		se.audioSource = menu[0].AddComponent<AudioSource>();
		Play(1);
		// A damage of 10 takes life to 0, which is expected to show the menu.
		p.ApplyDamage(10);
		Assert.Equal("uiButton uiButton2 obj", Shown(menu));
		Assert.Same(menu[0], p.uiEvent.currentSelectedGameObject);
		// Selecting the first button plays the sound of its Button_SE once.
		Assert.Single(se.audioSource.played);
		Assert.True(player.GetComponent<Animator>().GetBool("desu"));
		Play(5, "Horizontal", 1);
		// Holding right for five frames leaves the player at the knockback position, so it no
		// longer moves.
		Assert.Equal(-0.3f, player.transform.position.x, 3);
	}

	[Fact]
	public void LifeGaugesShowTheObjectsTheirCodeSetsForLife10_7And0AndWhenItDrops()
	{
		// The shown gauge objects follow objN with N = 11 - life. At life 7 that is obj4, at life
		// 0 it is obj11, and at life 10 it is obj1, which is the field named obj. LifeConut also
		// shows the objects past that one.
		foreach (var (life, shown, shown2) in new[] { (10f, "obj", "obj"), (7f, "obj2 obj3 obj4", "obj4"), (0f, string.Join(" ", Gauge.Skip(1)), "obj11") })
		{
			Player.life = life;
			Assert.Equal(shown, ShownAfterAFrame(typeof(LifeConut), Gauge));
			Assert.Equal(shown2, ShownAfterAFrame(typeof(LifeConut2), Gauge));
		}
		SceneManager.Clear();
		// Dropping from 10 to 4 must hide obj and show only obj7, where 11 - 4 = 7.
		var objects = Hidden(Make("display", 0, 0, typeof(LifeConut2)).GetComponent<LifeConut2>(), Gauge);
		Player.life = 10;
		Play(1);
		Player.life = 4;
		Play(1);
		Assert.Equal("obj7", Shown(objects));
	}

	[Fact]
	public void PickupHealsThreeCappedAtTenOnlyAtNineOrBelow()
	{
		var player = PlayerObject();
		var pickup = Trigger(Make("pickup", 5, 0, typeof(Reper), typeof(AudioSource), typeof(BoxCollider2D)));
		// Life is expected to be full here, so touching the pickup must leave it in the scene.
		Play(1);
		pickup.transform.position = player.transform.position;
		Play(1);
		Assert.Contains(pickup, SceneManager.objects);
		// The pickup is moved away and back so the player enters it again.
		pickup.transform.position = new Vector3(5, 0, 0);
		Play(1);
		// 8 plus 3 would be 11, which is capped at 10.
		Player.life = 8;
		pickup.transform.position = player.transform.position;
		Play(1);
		Assert.Equal(10f, Player.life);
		Assert.Single(pickup.GetComponent<AudioSource>().played);
		Assert.DoesNotContain(pickup, SceneManager.objects);
	}

	[Fact]
	public void StartAreaSetsStOnlyWhileInside()
	{
		var animator = PlayerObject().GetComponent<Animator>();
		var area = Trigger(Make("start", 0, 0, typeof(BoxCollider2D)));
		Play(2);
		Assert.True(animator.GetBool("st"));
		// Leaving the start trigger must clear st again.
		area.transform.position = new Vector3(5, 0, 0);
		Play(1);
		Assert.False(animator.GetBool("st"));
	}
}
