/*
 * Gives read access to the player's name, level and money held in PlayerModel's data; init must
 * run first, as it sets the static instance and caches the model and its data.
 */
using UnityEngine;

public class PlayerController : Controller
{
    public const string NAME = "PlayerController";

    public static PlayerController instance;

    PlayerModel playerModel;
    PlayerModelData playerModelData;

    public override void init()
    {
        instance = this;
        // Caching happens only once; later init calls just reset the instance.
        if (playerModel == null)
        {
            playerModel = (PlayerModel)MVCEngine.modelManager.getModel(PlayerModel.NAME);
            Debug.Log(playerModel.GetData().ToString());
            Debug.Log("init");
            playerModelData = playerModel.GetData() as PlayerModelData;
        }
    }

    public bool SetPlayerData(string data)
    {
        return playerModel.LoadFromDataBase(data);
    }

    public string GetPlayerName()
    {
        return playerModelData.localUser.name;
    }

    public int GetPlayerLevel()
    {
        return playerModelData.localUser.level;
    }

    public int GetPlayerMoney()
    {
        return playerModelData.localUser.money;
    }
}
