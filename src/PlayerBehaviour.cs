/*
 * Each frame while the game state is GAME, drains hunger and thirst linearly; once either reaches
 * 0, HP drains at hpPerSecond, and fractional loss is carried in lostHP so only whole points come
 * off HP. Initialize resets everything, ReSpawn also places the player through MapController, and
 * every playing frame refreshes GameView.
 */
using UnityEngine;

/// <summary>
/// While playing, hunger and thirst fall; at 0 of either HP falls, and at HP 0 the player dies.
/// </summary>
public class PlayerBehaviour : CharacterBehaviour
{
    public static PlayerBehaviour instance;

    public int HP;
    public float hunger;
    public float thirst;
    public float hungerPerSecond = 0.5f;
    public float thirstPerSecond = 0.8f;
    public float hpPerSecond = 10;

    float lostHP;

    void Awake()
    {
        instance = this;
    }

    public void Initialize()
    {
        HP = 100;
        hunger = 100;
        thirst = 100;
        lostHP = 0;
    }

    public void ReSpawn()
    {
        Initialize();
        MapController.instance.SpawnCharacter(this);
    }

    void Update()
    {
        if (GameController.instance.gameState != GAME_STATE.GAME)
        {
            return;
        }
        hunger = Mathf.Max(0, hunger - hungerPerSecond * Time.deltaTime);
        thirst = Mathf.Max(0, thirst - thirstPerSecond * Time.deltaTime);
        if (hunger == 0 || thirst == 0)
        {
            // At 10 per second and 0.016 s frames, 0.16 accumulates each frame; on the seventh
            // frame lostHP reaches 1.12, HP drops by 1 and 0.12 carries over.
            lostHP += hpPerSecond * Time.deltaTime;
            HP -= (int)lostHP;
            lostHP -= (int)lostHP;
            if (HP <= 0)
            {
                HP = 0;
                GameController.instance.CharacterDied(this);
            }
        }
        GameView.instance.UpdateView();
    }
}
