using UnityEngine;
using System.Collections;

/// <summary>
/// Splash scene: waits 8 seconds, then loads scene 1.
/// </summary>
public class loading : MonoBehaviour {
	
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds (8f);
		Application.LoadLevel (1);
	}
}
