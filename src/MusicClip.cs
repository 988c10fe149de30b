/*
 * Pairs an audio clip with the place id that MusicController groups clips by.
 */
using UnityEngine;

public class MusicClip : MonoBehaviour
{
    public AudioClip clip;
    public string place_id;
}
