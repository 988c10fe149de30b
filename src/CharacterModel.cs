/*
 * Holds the character objects assigned in the inspector: the default data maps each object's name
 * to a value object wrapping it, and hides every listed object until something activates it.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterModel : Model
{
    public GameObject[] characters;

    public const string NAME = "CharacterModel";    

    public override void setDefaultData()
    {
        data = new CharacterModelData();
        // Names become dictionary keys, so two characters with the same name make Add throw.
        for (int i = 0; i < characters.Length; i++)
        {
            (data as CharacterModelData).characters.Add(characters[i].name, new CharacterVO(characters[i].name, characters[i].gameObject));
            characters[i].gameObject.SetActive(false);
        }
    }

    public override bool LoadFromDataBase(string data)
    {
        return false;
    }
}

public class CharacterModelData : ModelData
{
    public Dictionary<string, CharacterVO> characters = new Dictionary<string, CharacterVO>();
}

public class CharacterVO : ModelVO
{
    public string name;
    public GameObject prefab;

    public CharacterVO(string n, GameObject p)
    {
        name = n;
        prefab = p;
    }
}
