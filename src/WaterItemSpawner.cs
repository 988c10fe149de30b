/*
 * Every interval seconds while spawning, copies a randomly chosen floatingItems prefab through
 * ItemHolder, places it near the spawn point and adds it to the map; StopSpawning stops all of
 * this component's coroutines.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// While spawning, every few seconds puts a floating item on the water near the raft.
/// </summary>
public class WaterItemSpawner : MonoBehaviour
{
    public static WaterItemSpawner instance;

    public string[] floatingItems;
    public float interval = 3;
    public float distance = 8;

    void Awake()
    {
        instance = this;
    }

    public void StartSpawning()
    {
        StartCoroutine(Spawning());
    }

    public void StopSpawning()
    {
        StopAllCoroutines();
    }

    IEnumerator Spawning()
    {
        while (true)
        {
            yield return new WaitForSeconds(interval);
            Serializable item = ItemHolder.instance.GetNewItem(floatingItems[Random.Range(0, floatingItems.Length)]);
            // x is random within plus or minus distance, y is raised by waterHeight, and z is
            // pushed distance ahead; the defaults allow up to 8 units sideways and 8 ahead.
            item.transform.position = MapController.instance.defaultSpawnPoint.position
                + new Vector3(Random.Range(-distance, distance), MapController.instance.waterHeight, distance);
            MapController.instance.AddObjectOnMap(item.transform);
        }
    }
}
