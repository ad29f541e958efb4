/*
 * Each time it is enabled, it marks its position slot (pos 1 to 3) as taken in AppController and
 * shows one random character.
 */
using UnityEngine;

public class GeneratePlayer : MonoBehaviour {

	void OnEnable () {

		if(pos == 1)
			AppController.Position1 = true;
		else if(pos == 2)
			AppController.Position2 = true;
		else if(pos == 3)
			AppController.Position3 = true;


		r = Random.Range (0, characters.Length);
		characters [r].SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public int pos;
	private int r;
	public GameObject[] characters;
}
