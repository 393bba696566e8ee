using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
	[Fact]
	public void WalkMovesSpdAFrameFacingTheWayWalked()
	{
		var player = PlayerObject();
		player.GetComponent<Player>().spd = 0.1f;
		Play(10, "Horizontal", 1);
		Assert.Equal(1f, player.transform.position.x, 3);
		Assert.False(player.GetComponent<SpriteRenderer>().flipX);
		Assert.Equal(0.1f, player.GetComponent<Animator>().GetFloat("Speed_h"));
		Play(10, "Horizontal", -1);
		Assert.Equal(0f, player.transform.position.x, 3);
		Assert.True(player.GetComponent<SpriteRenderer>().flipX);
		Play(1);
		Assert.Equal(0f, player.GetComponent<Animator>().GetFloat("Speed_h"));
	}
}
