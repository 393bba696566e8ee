/*
 * Checks the stage scripts on small scenes: the goal, the secret item, the escape countdown with
 * its digits and menu, the cameras, button selection and scene loading, the cursor lock, the
 * blinking object and the game-over picture. The goal, escape and blink tests set static fields
 * (goal.getItem, dasyutuCount.dasyutuTime, tenmetu.tenmetuTime) before they run, because those
 * values carry over from one test to the next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class StageTests : SceneTest
{
	/// <summary>
	/// The digit fields of the escape display: obj0 to obj10, then obj20, obj30, obj40 and obj50.
	/// </summary>
	static readonly string[] Digits = Enumerable.Range(0, 11).Concat(new[] { 20, 30, 40, 50 }).Select(i => "obj" + i).ToArray();

	static EventSystem Events() => Make("events", 0, 0, typeof(EventSystem)).GetComponent<EventSystem>();

	[Fact]
	public void GoalShowsItsMenuAndStopsThePlayerAndItsCountdown()
	{
		var g = Make("goal", 0, 0, typeof(goal), typeof(BoxCollider2D)).GetComponent<goal>();
		var menu = Hidden(g, "uiButton", "uiButton2", "obj");
		g.uiEvent = Events();
		// getItem is static, so it is cleared here in case an earlier test set it.
		goal.getItem = false;
		var player = PlayerObject(5, 0);
		var escaping = PlayerObject(-5, 0).AddComponent<dasyutuCount>();
		// A falling box that is not the player must not trigger the goal.
		Make("box", 0, 1, typeof(Rigidbody2D), typeof(BoxCollider2D));
		Play(1);
		Assert.False(goal.getItem);
		Assert.Equal("", Shown(menu));
		player.transform.position = new Vector3(1, 0, 0);
		Play(1);
		Assert.True(goal.getItem);
		Assert.Equal("uiButton uiButton2 obj", Shown(menu));
		Assert.Same(menu[0], g.uiEvent.currentSelectedGameObject);
		Assert.False(player.GetComponent<Player>().enabled);
		// A second player object that carries the escape countdown now reaches the goal. Both the
		// countdown and that object's Player must switch off.
		escaping.transform.position = new Vector3(-1, 0, 0);
		Play(1);
		Assert.False(escaping.enabled);
		Assert.False(escaping.GetComponent<Player>().enabled);
	}

	[Fact]
	public void SecretItemShowsItsMenuAndIsGone()
	{
		var item = Make("item", 0, 0, typeof(kimitu), typeof(BoxCollider2D));
		var menu = Hidden(item.GetComponent<kimitu>(), "uiButton", "uiButton2", "obj");
		var events = item.GetComponent<kimitu>().uiEvent = Events();
		PlayerObject(1, 0);
		Play(1);
		Assert.Equal("uiButton uiButton2 obj", Shown(menu));
		Assert.Same(menu[0], events.currentSelectedGameObject);
		Assert.DoesNotContain(item, SceneManager.objects);
	}

	[Fact]
	public void EscapeDigitsShowTheTimeLeftAndTheMenuAtZero()
	{
		// The ones digit picks obj0 to obj9 and the tens pick obj20 to obj50. So 50 shows obj0 and
		// obj50, 37 shows obj7 and obj30, and 5 shows obj5 with no tens object.
		foreach (var (time, shown) in new[] { (50f, "obj0 obj50"), (37f, "obj7 obj30"), (5f, "obj5") })
		{
			dasyutuCount.dasyutuTime = time;
			Assert.Equal(shown, ShownAfterAFrame(typeof(dasyutu), Digits));
		}
		SceneManager.Clear();
		var count = PlayerObject().AddComponent<dasyutuCount>();
		var escape = Make("escape", 0, 0, typeof(dasyutu)).GetComponent<dasyutu>();
		Hidden(escape, Digits);
		var menu = Hidden(escape, "uiButton", "uiButton2", "obj", "uiEvent");
		// 1800 frames is 30 s. Ending at 20 means the new countdown began at 50, not at the 5 left
		// by the loop.
		Play(1800);
		Assert.Equal(20f, dasyutuCount.dasyutuTime, 1);
		Assert.Equal("", Shown(menu));
		// 1205 more frames (about 20.08 s) run the time out, which ends the run and shows the
		// menu.
		Play(1205);
		Assert.False(count.enabled);
		Assert.False(count.GetComponent<Player>().enabled);
		Assert.True(count.GetComponent<Animator>().GetBool("desu"));
		Assert.Equal("uiButton uiButton2 obj uiEvent", Shown(menu));
	}

	[Fact]
	public void TouchingTheEscapeStopsThePlayerAndTheTime()
	{
		var count = PlayerObject(5, 0).AddComponent<dasyutuCount>();
		Hidden(Make("escape", 0, 0, typeof(dasyutu), typeof(BoxCollider2D)).GetComponent<dasyutu>(), Digits);
		Play(1);
		count.transform.position = new Vector3(1, 0, 0);
		Play(1);
		// The time left is saved so the check can show that ten more frames do not change it.
		float left = dasyutuCount.dasyutuTime;
		Play(10);
		Assert.Equal(left, dasyutuCount.dasyutuTime);
		Assert.False(count.enabled);
		Assert.False(count.GetComponent<Player>().enabled);
	}

	[Fact]
	public void CamerasFollowThePlayersXWithinTheirBounds()
	{
		var player = Make("Player", 50, 3);
		var stage = Make("camera", 0, 0, typeof(cr));
		var boss = Make("camera", 0, 0, typeof(CrBosu));
		(stage.GetComponent<cr>().Player, boss.GetComponent<CrBosu>().Player) = (player, player);
		// The stage camera keeps x between -10 and 95 and the boss camera between -10 and 10. Both
		// always use y 0 and z -9.18.
		foreach (var (x, stageX, bossX) in new[] { (50f, 50f, 10f), (-20f, -10f, -10f), (100f, 95f, 10f) })
		{
			player.transform.position = new Vector3(x, 3, 0);
			Play(1);
			Assert.Equal(new Vector3(stageX, 0, -9.18f), stage.transform.position);
			Assert.Equal(new Vector3(bossX, 0, -9.18f), boss.transform.position);
		}
	}

	[Fact]
	public void SelectedButtonLogsAndSoundsAndLoadsItsScene()
	{
		var button = Make("retry", 0, 0, typeof(Button_SE), typeof(LoadScene), typeof(AudioSource));
		button.GetComponent<Button_SE>().audioSource = button.GetComponent<AudioSource>();
		button.GetComponent<LoadScene>().sceneName = "Stage";
		var log = new StringWriter();
		var console = Console.Out;
		// Console output is captured so the log written on selection can be read back.
		Console.SetOut(log);
		Events().SetSelectedGameObject(button);
		Console.SetOut(console);
		Assert.Equal("retryselected", log.ToString().Trim());
		Assert.Single(button.GetComponent<AudioSource>().played);
		button.GetComponent<LoadScene>().LoadGame();
		// Loading the scene is expected to empty the object list.
		Assert.Equal("Stage", SceneManager.loadedScene);
		Assert.Empty(SceneManager.objects);
	}

	[Fact]
	public void CursorLocksAtStartAndEscapeToggles()
	{
		Make("camera", 0, 0, typeof(Curorlock));
		Cursor.visible = true;
		Play(1);
		Assert.Equal((CursorLockMode.Locked, false), (Cursor.lockState, Cursor.visible));
		Play(1, key: "escape");
		Assert.Equal((CursorLockMode.None, true), (Cursor.lockState, Cursor.visible));
		Play(1, key: "escape");
		Assert.Equal((CursorLockMode.Locked, false), (Cursor.lockState, Cursor.visible));
	}

	[Fact]
	public void BlinkShowsObjFrom3To4SecondsOfEvery4()
	{
		var blink = Make("blink", 0, 0, typeof(tenmetu)).GetComponent<tenmetu>();
		blink.obj = Make("obj", 0, 0);
		// tenmetuTime is set to 5 first, so the test can show that Start resets it to 0.
		tenmetu.tenmetuTime = 5;
		Play(1);
		Assert.False(blink.obj.activeSelf);
		Assert.Equal(0f, tenmetu.tenmetuTime);
		foreach (var shown in new[] { true, false, true })
		{
			// 186 frames (about 3.1 s) shows the object, 246 frames (4.1 s, or 0.1 into the next
			// cycle) hides it, and 431 frames (7.18 s, or 3.18 into the cycle) shows it again.
			Play(shown ? 185 : 60);
			Assert.Equal(shown, blink.obj.activeSelf);
		}
	}

	[Fact]
	public void GameOverPictureStaysFiveAboveThePlayersStartHeight()
	{
		var player = Make("Player", 0, 2);
		var picture = Make("picture", 7, 0, typeof(gameover_image));
		picture.GetComponent<gameover_image>().player_obj = player;
		Play(1);
		player.transform.position = new Vector3(3, -3, 0);
		Play(1);
		// The picture keeps its x of 7. Its y is 2 + 5 = 7, taken from the player's starting
		// height and not from the new y of -3.
		Assert.Equal(new Vector3(7, 7, 0), picture.transform.position);
	}
}
