using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// One JSON file a save, in persistentDataPath/saves; the saves on disk are listed at start.
/// </summary>
public class SaveGameManager : MonoBehaviour
{
    public static SaveGameManager instance;

    public string currentSaveName;
    public List<string> availableSaves = new List<string>();

    SaveData loadedSave;

    string SaveFolder
    {
        get { return Path.Combine(Application.persistentDataPath, "saves"); }
    }

    void Awake()
    {
        instance = this;
        Directory.CreateDirectory(SaveFolder);
        foreach (string file in Directory.GetFiles(SaveFolder, "*.json"))
        {
            availableSaves.Add(Path.GetFileNameWithoutExtension(file));
        }
    }

    string SavePath(string name)
    {
        return Path.Combine(SaveFolder, name + ".json");
    }

    /// <summary>
    /// Adds the save and makes it current; false for an empty or taken name.
    /// </summary>
    public bool CreateNewSave(string name)
    {
        if (name == string.Empty || availableSaves.Contains(name))
        {
            return false;
        }
        availableSaves.Add(name);
        currentSaveName = name;
        return true;
    }

    public void DeleteSave()
    {
        File.Delete(SavePath(currentSaveName));
        availableSaves.Remove(currentSaveName);
    }

    /// <summary>
    /// Writes at the end of the frame, so objects destroyed this frame are left out.
    /// </summary>
    public void Save()
    {
        StartCoroutine(SaveAtEndOfFrame(currentSaveName));
    }

    IEnumerator SaveAtEndOfFrame(string name)
    {
        yield return new WaitForEndOfFrame();
        PlayerBehaviour player = PlayerBehaviour.instance;
        SaveData save = new SaveData { hp = player.HP, hunger = player.hunger, thirst = player.thirst, position = player.transform.position };
        Transform map = MapController.instance.mapObject.transform;
        for (int i = 0; i < map.childCount; i++)
        {
            save.items.Add(new SavedItem { name = map.GetChild(i).name, position = map.GetChild(i).position });
        }
        File.WriteAllText(SavePath(name), JsonUtility.ToJson(save));
    }

    /// <summary>
    /// Puts the saved objects back on the map, buildables solid, and the player as saved.
    /// </summary>
    public void LoadSave()
    {
        loadedSave = JsonUtility.FromJson<SaveData>(File.ReadAllText(SavePath(currentSaveName)));
        foreach (SavedItem item in loadedSave.items)
        {
            Serializable s = ItemHolder.instance.GetNewItem(item.name);
            if (s is Buildable)
            {
                (s as Buildable).SetThisAsASolidObject();
            }
            s.transform.position = item.position;
            MapController.instance.AddObjectOnMap(s.transform);
        }
        PlayerBehaviour player = PlayerBehaviour.instance;
        player.HP = loadedSave.hp;
        player.hunger = loadedSave.hunger;
        player.thirst = loadedSave.thirst;
        player.transform.position = loadedSave.position;
    }

    public void UnloadSave()
    {
        loadedSave = null;
    }
}

[System.Serializable]
public class SaveData
{
    public int hp;
    public float hunger;
    public float thirst;
    public Vector3 position;
    public List<SavedItem> items = new List<SavedItem>();
}

[System.Serializable]
public class SavedItem
{
    public string name;
    public Vector3 position;
}
