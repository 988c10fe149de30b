using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class PlayTests : GameTest
{
    [Fact]
    public void HudFollowsTheStatsAndShowsMessages()
    {
        NewGame("first");
        string hud = Run("wait 10");
        // After 10 s of play, which is 300 frames, hunger reads 94% and thirst 91% while HP is
        // still full.
        Assert.Contains("HP: 100%\n    Hunger: 94%\n    Thirst: 91%", hud);
        GameView.instance.PushCommunicat("Land ho", Color.green);
        Assert.Equal(Color.green, GameView.instance.communicat.color);
        // The message is still shown at 3.9 s and gone by 5.9 s.
        Assert.Contains("Message: Land ho", Run("wait 3.9"));
        Assert.DoesNotContain("Land ho", Run("wait 2"));
        // Without a colour the message falls back to white.
        GameView.instance.PushCommunicat("Hi");
        Assert.Equal(Color.white, GameView.instance.communicat.color);
        GameView.instance.DisableMobileInterface();
        Assert.DoesNotContain("Joystick", Run("wait 0"));
        GameView.instance.EnableMobileInterface();
        Assert.Contains("Joystick", Run("wait 0"));
    }

    [Fact]
    public void ItemsFloatInWhilePlayingOnly()
    {
        NewGame("first");
        Run("wait 6.1");
        // Six children after 6.1 s: the four raft pieces plus two that floated in; the last sits
        // at height 1.5.
        Assert.Equal(6, Map.childCount);
        Assert.Equal(1.5f, Map.GetChild(5).position.y);
        Run("key Escape", "click Menu", "wait 6.1");
        // Once back in the menu nothing more floats in, so the count stays at six.
        Assert.Equal(6, Map.childCount);
    }

    [Fact]
    public void EscapePausesAndSavesWhilePlayingOnly()
    {
        // Escape in the menu opens no popup.
        Run("key Escape");
        Assert.Empty(Popups());
        NewGame("first");
        var output = Output();
        Assert.Contains("time stopped", Run("key Escape"));
        Assert.Equal(new[] { "PausePopUp" }, Popups());
        // Pausing saves the game, so the file holds the current hunger.
        Assert.Equal(PlayerBehaviour.instance.hunger, Saved("first").hunger);
        Assert.Contains("Ad: video", output.ToString());
        Assert.Contains("time running", Run("click Continue"));
        Assert.Empty(Popups());
        Assert.Contains("time running", Run("key Escape", "click Menu"));
        Assert.True(Shown("MenuView"));
    }

    [Fact]
    public void DeathShowsTheDeadPopupAndTheVideoRevives()
    {
        NewGame("first");
        Assert.Equal("banner", Advertisement.Banner.shown);
        // With thirst nearly gone, death comes after 9 s but before 10.5 s, and the banner is
        // hidden.
        PlayerBehaviour.instance.thirst = 0.1f;
        Run("wait 9");
        Assert.Empty(Popups());
        Assert.Contains("Respawn (button)", Run("wait 1.5"));
        Assert.Equal(new[] { "DeadPopUp" }, Popups());
        Assert.Null(Advertisement.Banner.shown);
        PlayerBehaviour.instance.transform.position = new Vector3(1, 2, 3);
        Run("click Respawn");
        Assert.Empty(Popups());
        Assert.Equal(GAME_STATE.GAME, GameController.instance.gameState);
        Assert.Equal(100, PlayerBehaviour.instance.HP);
        Assert.Equal(MapController.instance.defaultSpawnPoint.position, PlayerBehaviour.instance.transform.position);
    }

    [Fact]
    public void JoystickGivesAUnitDirectionAndStopsAtTheRadius()
    {
        NewGame("first");
        Joystic joystick = Host.Active<Joystic>().Single();
        Transform stick = joystick.transform.GetChild(0);
        // A drag from (200, 200) to (200, 250) points straight up, so the direction is (0, 1).
        Run("touch 200 200", "touch 200 250", "wait 0.1");
        Assert.Equal((0f, 1f), (joystick.horizontal, joystick.vertical));
        Run("touch 500 200.5", "wait 0.1");
        Assert.Equal((1f, 0f), (joystick.horizontal, joystick.vertical), (a, b) => System.Math.Abs(a.Item1 - b.Item1) < 1e-3 && a.Item2 == b.Item2);
        // -0.707 is the z of a quarter turn clockwise, the rotation from up to the right.
        Assert.Equal(-0.707f, joystick.rotation.z, 0.01f);
        // The drag of 300 is cut down to the radius, so the stick stops 194 units from the centre.
        Assert.Equal(194, ((Vector2)stick.localPosition).magnitude, 0.01f);
        Run("release");
        Assert.Equal((0f, 0f, Vector3.zero), (joystick.horizontal, joystick.vertical, stick.localPosition));
    }

    [Fact]
    public void InventoryAndBuildingOpenWhilePlayingOnly()
    {
        Run("key I", "key B");
        Assert.Empty(Popups());
        NewGame("first");
        Assert.False(Cursor.visible);
        // The inventory starts with the raft and no coins, and opening it shows the cursor.
        Assert.Contains("Item: Raft\n    Coins: 0 coins", Run("key I"));
        Assert.True(Cursor.visible);
        Assert.Contains("Pieces: Raft", Run("key B"));
    }

    [Fact]
    public void CoinVideoAddsTwentyCoins()
    {
        NewGame("first");
        // One coin video adds 20 coins, which are also kept in PlayerPrefs under Money.
        Assert.Contains("Coins: 20 coins", Run("key I", "click Coin Video"));
        Assert.Equal(20, PlayerPrefs.GetInt("Money"));
    }
}
