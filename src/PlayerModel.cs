/*
 * Player model whose data holds a LocalUserVO; LoadFromDataBase fills its name, money and level
 * from a JSON string.
 */
using UnityEngine;
using SimpleJSON;

public class PlayerModel : Model
{
    public const string NAME = "PlayerModel";

    public override void setDefaultData()
    {
        data = new PlayerModelData();
    }

    public override bool LoadFromDataBase(string data)
    {
        JSONNode node = JSON.Parse(data);
        PlayerModelData modelData = GetData() as PlayerModelData;
        // A null parse or a node with no children leaves the data unchanged and returns false.
        if (node != null && node.Count > 0)
        {
            modelData.localUser.name = node["name"];
            modelData.localUser.money = node["money"].AsInt;
            modelData.localUser.level = node["level"].AsInt;
            return true;
        }
        return false;
    }
}

public class PlayerModelData : ModelData
{
    public LocalUserVO localUser = new LocalUserVO();
}
