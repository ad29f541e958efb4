/*
 * Destroys the object named GamePlayM, if one exists, and clears AudioBegin so that a later
 * GamePlaySound Awake can start a new track.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
[Serializable]
public class StopGamePlay : MonoBehaviour
{
    public void Awake()
    {
        GameObject sound = GameObject.Find("GamePlayM");
        if (sound)
        {
            GamePlaySound.AudioBegin = false;
            UnityEngine.Object.Destroy(sound);
        }
    }

    public void Start()
    {
    }

    public void Update()
    {
    }
}
