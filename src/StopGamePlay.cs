using System;
using UnityEngine;
using UnityEngine.EventSystems;
[Serializable]
public class StopGamePlay : MonoBehaviour
{
    public void Awake()
    {
        GameObject gameObject = GameObject.Find("GamePlayM");
        if (gameObject)
        {
            // Cleared before destroying so the next play scene builds a fresh source instead of
            // reusing the destroyed one.
            GamePlaySound.AudioBegin = false;
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public void Start()
    {
    }

    public void Update()
    {
    }
}
