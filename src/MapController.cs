/*
 * Owns the map root: objects spawned during play are parented under mapObject so ClearMap can
 * remove them, and new sessions lay a start raft around defaultSpawnPoint, where characters are
 * also placed.
 */
using UnityEngine;

public class MapController : MonoBehaviour {

    public static MapController instance;
    public Transform defaultSpawnPoint;

    public Vector3 playerSpawnPosition;
    public GameObject mapObject;
    public float waterHeight;

    void Awake()
    {
        instance = this;
    }


    public void ClearMap()
    {
        // Destroy is deferred to the end of the frame, so childCount stays the same through the
        // loop and indexing by i visits every child.
        for (int i = 0; i < mapObject.transform.childCount; i++)
        {
            Destroy(mapObject.transform.GetChild(i).gameObject);
        }
    }

    public void SpawnStartRaft()
    {
        // i and j each take -1 and 0, giving a 2×2 block of four rafts; with a collider 3 wide
        // they sit at x offsets -3 and 0.
        for (int i = -1; i < 1; i++)
        {
            for (int j = -1; j < 1; j++)
            {
                Serializable s = ItemHolder.instance.GetNewItem("Raft");
                (s as Buildable).SetThisAsASolidObject();
                Vector3 scale = (s as Buildable).buildingCollider.size;
                s.gameObject.transform.position = defaultSpawnPoint.position + new Vector3(i * scale.x, waterHeight, j * scale.z);
                s.transform.parent = mapObject.transform;
            }
        }
    }

    public void AddObjectOnMap(Transform obj)
    {
        obj.SetParent(mapObject.transform);
    }

    public void SpawnCharacter(CharacterBehaviour character)
    {
        character.transform.position = defaultSpawnPoint.position;
    }

    public void StartSpawningItems()
    {
        WaterItemSpawner.instance.StartSpawning();
    } 
}
