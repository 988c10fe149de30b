using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void StartShowsTheMenuAndTheLoadingViewHidesItself()
    {
        Assert.True(Shown("MenuView"));
        Assert.Empty(Popups());
        Assert.Equal(1, Time.timeScale);
        Assert.True(Cursor.visible);
        // The loading view is still up after 1.1 s and gone by 1.3 s of game time.
        MVCEngine.viewManager.showViewAndHideOthers(LoadingView.NAME);
        Run("wait 1.1");
        Assert.True(Shown("LoadingView"));
        Run("wait 0.2");
        Assert.False(Shown("LoadingView"));
    }

    [Fact]
    public void MusicPlaysAnotherMenuClipWhenOneEnds()
    {
        AudioSource source = Host.Active<AudioSource>().Single();
        string[] menu = { "Calm Sea", "Open Water" };
        Assert.Contains(source.clip.name, menu);
        // Clearing isPlaying makes the clip look finished; within 91 s another menu clip must be
        // playing.
        source.isPlaying = false;
        Run("wait 91");
        Assert.True(source.isPlaying);
        Assert.Contains(source.clip.name, menu);
    }

    [Fact]
    public void FpsShowsFrameTimeAndQuitEndsTheProgram()
    {
        Assert.Matches(@"^\d+\.\d ms \(\d+ fps\)$", GUI.labels.Single());
        Run("click Quit");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Host.quit);
    }

    [Fact]
    public void FacebookOpensThePage()
    {
        var output = Output();
        Run("click Facebook");
        Assert.Contains("Open URL: fb://page/1000000000000000", output.ToString());
    }

    [Fact]
    public void OptionsKeepTheSensitivityAcrossRuns()
    {
        Run("click Options", "slide X 0.5", "slide Y 0.25", "click Apply");
        // Slider values are stored times ten: X 0.5 is saved as Sx 5, and Y 0.25 gives
        // sensitivityY 2.5.
        Assert.Equal(5, PlayerPrefs.GetFloat("Sx"));
        Assert.Equal(2.5f, CameraController.instance.sensitivityY);
        Assert.Empty(Popups());
        Restart();
        Assert.Equal(2.5f, CameraController.instance.sensitivityY);
        Assert.Contains("X = 0.5\n    Y = 0.25", Run("click Options"));
        // Showing the options view makes the cursor visible even after it was hidden.
        Cursor.visible = false;
        MVCEngine.viewManager.showViewAndHideOthers(OptionsView.NAME);
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void PlayerDataIsReadFromJson()
    {
        PlayerController player = PlayerController.instance;
        Assert.True(player.SetPlayerData("{\"name\":\"Ann\",\"money\":35,\"level\":4}"));
        Assert.Equal(("Ann", 4, 35), (player.GetPlayerName(), player.GetPlayerLevel(), player.GetPlayerMoney()));
        // An empty object is refused and the earlier data stays; a name alone is accepted with
        // level and money zero.
        Assert.False(player.SetPlayerData("{}"));
        Assert.Equal("Ann", player.GetPlayerName());
        Assert.True(player.SetPlayerData("{\"name\":\"Bo\"}"));
        Assert.Equal(("Bo", 0, 0), (player.GetPlayerName(), player.GetPlayerLevel(), player.GetPlayerMoney()));
    }

    [Fact]
    public void CharactersAreRegisteredByNameAndHidden()
    {
        var data = (CharacterModelData)MVCEngine.modelManager.getModel(CharacterModel.NAME).GetData();
        // Characters keep their registration order, Sailor then Castaway, and their prefabs start
        // inactive.
        Assert.Equal(new[] { "Sailor", "Castaway" }, data.characters.Keys);
        Assert.All(data.characters.Values, c => Assert.False(c.prefab.activeSelf));
    }
}
