/*
 * Holds the game state and runs session setup: assigning gameState to MENU or DEAD immediately
 * stops ads and spawning or shows a view or popup, while StartNewGame and LoadGame build a session
 * in a fixed order. Other scripts reach it through the static instance set in Awake.
 */
using UnityEngine;

public enum GAME_STATE{
    MENU,
    GAME,
    DEAD
}

public class GameController : Controller
{
    public const string NAME = "GameController";

    public static GameController instance;

    GAME_STATE _gameState;
    public GAME_STATE gameState
    {
        get
        {
            return _gameState;
        }
        // Side effects run on every assignment, even of the same value; GAME triggers nothing
        // here, so callers do the setup.
        set
        {
            _gameState = value;
            if (value == GAME_STATE.MENU)
            {
                AdManager.instance.StopShowingInGameAd();
                WaterItemSpawner.instance.StopSpawning();
                MVCEngine.viewManager.showViewAndHideOthers(MenuView.NAME);
                UnPause();
            }
            if (value == GAME_STATE.DEAD)
            {
                AdManager.instance.StopShowingInGameAd();
                MVCEngine.popManager.showPopUpAndHideOthers(DeadPopUp.NAME);
            }
            if (value == GAME_STATE.GAME)
            {

            }
        }
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        gameState = GAME_STATE.MENU;
    }

    public void StartNewGame()
    {
        gameState = GAME_STATE.GAME;
        AdManager.instance.ShowInGameAd();
        MVCEngine.viewManager.showViewAndHideOthers(GameView.NAME);
        MapController.instance.ClearMap();
        MapController.instance.SpawnStartRaft();
        MapController.instance.StartSpawningItems();
        UnPause();
        GameView.instance.UpdateView();

        // Initialize comes after the start raft is laid, and the first save is written only once
        // the player is set up.
        Initialize();

        SaveGameManager.instance.Save();
    }

    public void CharacterDied(CharacterBehaviour ch)
    {

        // The character passed in is not used; any death ends the game.
        EndGame();
    }

    public void LoadGame()
    {
        gameState = GAME_STATE.GAME;
        AdManager.instance.ShowInGameAd();
        MVCEngine.viewManager.showViewAndHideOthers(GameView.NAME);

        MapController.instance.ClearMap();
        MapController.instance.SpawnStartRaft();
        MapController.instance.StartSpawningItems();
        UnPause();
        GameView.instance.UpdateView();
        // After a second clear, UnloadSave and Initialize run before LoadSave, so slots and player
        // are set up before the save is read.
        MapController.instance.ClearMap();
        SaveGameManager.instance.UnloadSave();
        Initialize();
        SaveGameManager.instance.LoadSave();

    }

    public void Initialize()
    {
        SlotManager.instance.InitializeSlotManager();
        PlayerBehaviour.instance.Initialize();
        MapController.instance.SpawnCharacter(PlayerBehaviour.instance);
        SlotManager.instance.SelectDefaultSlot();
        GameView.instance.UpdateView();
    }

    public void EndGame()
    {
        gameState = GAME_STATE.DEAD;
    }

    public void PauseGame()
    {
        MVCEngine.popManager.showPopUpAndHideOthers(PausePopUp.NAME);
        // Time stays frozen until UnPause sets the scale back to 1.
        Time.timeScale = 0;
        SaveGameManager.instance.Save();

    }

    public void UnPause()
    {
        MVCEngine.popManager.showPopUpAndHideOthers(string.Empty);
        Time.timeScale = 1;
    }

    void Update()
    {
        // Escape pauses only during play, not on the menu or after death.
        if (gameState == GAME_STATE.GAME && Input.GetKeyDown(KeyCode.Escape))
        {
            PauseGame();
        }
    }

    void OnApplicationPause(bool value)
    {
        if (value && gameState == GAME_STATE.GAME)
        {

        }
    }

}
