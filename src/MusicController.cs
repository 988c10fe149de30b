/*
 * Background music player: Awake groups its child MusicClip components by place id, and a place is
 * played by picking a random clip, waiting for it to end, then picking again from the same place.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public enum MUSIC_STATE
{
    MENU,
    GAME
}

public class MusicController : MonoBehaviour
{
    public AudioSource audioSource;
    Dictionary<string, List<MusicClip>> music = new Dictionary<string, List<MusicClip>>();
    MUSIC_STATE _musicState;
    public MUSIC_STATE musicState
    {
        get
        {
            return _musicState;
        }
        // Setting MENU starts the "Menu" group; GAME does nothing here.
        set
        {
            if (value == MUSIC_STATE.MENU)
            {
                PlayRandom("Menu");
            }
        }
    }

    string currentID = "null";

    void Awake()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            MusicClip mc = transform.GetChild(i).GetComponent<MusicClip>();
            if (music.ContainsKey(mc.place_id))
            {
                music[mc.place_id].Add(mc);
            }
            else
            {
                music.Add(mc.place_id, new List<MusicClip>());
                music[mc.place_id].Add(mc);
            }
        }        
    }

    void Start()
    {
        musicState = MUSIC_STATE.MENU;
    }

    void PlayRandom(string id)
    {
        if (music.ContainsKey(id))
        {
            currentID = id;
            // Random.Range with integers excludes the upper bound, so indexes run from 0 to
            // Count-1; the same clip can play twice in a row.
            ChangeClip(music[id][Random.Range(0, music[id].Count)].clip);
        }
    }

    void ChangeClip(AudioClip clip)
    {
        audioSource.clip = clip;
        audioSource.Play();
        StopAllCoroutines();
        StartCoroutine(Playing(currentID));
    }

    IEnumerator Playing(string id)
    {
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 the next clip waits until
        // time resumes; a changed currentID ends this chain.
        yield return new WaitForSeconds(audioSource.clip.length);
        if (currentID == id)
        {
            PlayRandom(id);
        }
    }
}
