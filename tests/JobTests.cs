/*
 * Runs Host one frame at a time with Input set directly, then checks the player's velocity, flip
 * and animator speed, the stage sign across ten stages, and the scene that loads at the end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    [Fact]
    public void Dash()
    {
        var host = new Host();
        Input.horizontal = -1;
        Input.held = KeyCode.LeftShift;
        host.Frame();
        Assert.Equal(-1.5f, host.player.GetComponent<Rigidbody2D>().velocity.x);
        Assert.True(host.player.GetComponent<SpriteRenderer>().flipX);
        Assert.Equal(1.5f, host.player.GetComponent<Animator>().floats["Speed"]);
    }

    [Fact]
    public void LoopAndExit()
    {
        var host = new Host();
        for (int stage = 0; stage < 10; stage++)
        {
            // At stage 0, forward is true when a poster is flipped; at later stages, it is true
            // when none is.
            bool forward = System.Array.Exists(host.posters, poster => poster.flipY) == (stage == 0);
            host.player.transform.position = new Vector2(forward ? 9 : -46, 0);
            host.Frame();
            Assert.Equal("stage " + stage, host.sign.sprite.name);
        }
        // After the tenth stage, one frame at x 41 is expected to load EndScene.
        host.player.transform.position = new Vector2(41, 0);
        host.Frame();
        Assert.Equal("EndScene", SceneManager.loaded);
    }
}
