/*
 * Starts loading the Menu scene in the background at low priority.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour
{

    void Start()
    {
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        Application.LoadLevelAsync("Menu");
    }
}
