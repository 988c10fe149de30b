using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void NewGameLaysTheRaftPlacesThePlayerAndSaves()
    {
        NewGame("first");
        Assert.True(Shown("GameView"));
        // The new raft is four pieces at x 3 and 5, z -2 and 0, all at height 1.5, and the save
        // holds those four.
        Assert.Equal("Raft(3, 1.5, -2) Raft(3, 1.5, 0) Raft(5, 1.5, -2) Raft(5, 1.5, 0)", World());
        Assert.Equal(MapController.instance.defaultSpawnPoint.position, PlayerBehaviour.instance.transform.position);
        Assert.Equal(100, PlayerBehaviour.instance.HP);
        Assert.Equal(4, Saved("first").items.Count);
    }

    [Fact]
    public void NewGameRefusesAnEmptyOrTakenName()
    {
        NewGame("first");
        Run("key Escape", "click Menu");
        // A taken name and an empty name are both refused; the menu stays and only one save
        // exists.
        Assert.Contains("Info: Save already exists", NewGame("first"));
        Assert.Contains("Info: Name can't be empty", NewGame(""));
        Assert.True(Shown("MenuView"));
        Assert.Equal(new[] { "first" }, SaveGameManager.instance.availableSaves);
    }

    [Fact]
    public void ANewGameAfterPauseSavesOnlyTheNewRaft()
    {
        NewGame("first");
        Run("wait 3.1", "key Escape", "click Menu");
        NewGame("second");
        // Items that floated in during the first game are not carried into the second save.
        Assert.Equal(4, Saved("second").items.Count);
    }

    [Fact]
    public void LoadListsSavesOfEarlierRunsAndRestoresOne()
    {
        NewGame("first");
        PlayerBehaviour.instance.transform.position = new Vector3(1, 2, 3);
        Run("wait 3.1", "key Escape", "click Menu");
        string world = World();
        float hunger = PlayerBehaviour.instance.hunger;
        Restart();
        // Load stays disabled until a save is picked from the list.
        Assert.Contains("Load (button, disabled)", Run("click Load Game"));
        Assert.Contains("Load (button)", Run("click first"));
        Run("click Load");
        Assert.Equal(world, World());
        // Loaded pieces get solid colliders rather than triggers.
        Assert.False(Map.GetChild(0).GetComponent<Buildable>().buildingCollider.isTrigger);
        Assert.Equal(new Vector3(1, 2, 3), PlayerBehaviour.instance.transform.position);
        // Hunger only has to match within 0.1, because time passes between the save and the load.
        Assert.Equal(hunger, PlayerBehaviour.instance.hunger, 0.1);
    }

    [Fact]
    public void DeleteRemovesTheRowAndTheSaveAndExitCloses()
    {
        NewGame("first");
        Run("key Escape", "click Menu", "click Load Game", "click first");
        Assert.DoesNotContain(": first", Run("click Delete"));
        Assert.Empty(SaveGameManager.instance.availableSaves);
        Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "saves", "first.json")));
        Run("click Exit");
        Assert.Empty(Popups());
    }

    [Fact]
    public void ASaveDeletedByDeathGetsItsRowBackWhenMadeAgain()
    {
        NewGame("first");
        Run("key Escape", "click Menu", "click Load Game", "click first", "click Load");
        // Dying in a loaded game deletes its save and clears the map once the menu is shown.
        PlayerBehaviour.instance.HP = 1;
        PlayerBehaviour.instance.hunger = 0;
        Run("wait 0.2", "click Menu");
        Assert.True(Shown("MenuView"));
        Assert.Empty(SaveGameManager.instance.availableSaves);
        Assert.Equal(0, Map.childCount);
        Run("click Load Game", "click Exit");
        NewGame("first");
        // Making a save of the same name again brings its row back into the list.
        Assert.Contains(": first (button)", Run("key Escape", "click Menu", "click Load Game"));
    }
}
