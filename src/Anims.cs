/*
 * Ends a customer's animation by freeing that position slot, clearing its served count and order
 * items, lighting the next unlit life marker, and then hiding itself and its parent. It can also
 * show one random item and play or stop its audio.
 */
using UnityEngine;

public class Anims : MonoBehaviour {

	public void SelectRandom()
	{
		// The integer Random.Range excludes the upper bound, so rand always falls between 0 and
		// Items.Length - 1.
		rand = Random.Range(0,Items.Length);
		Items[rand].SetActive(true);
	}

	public void PlaySound(){

		if (AppController.isMusic) 
		  GetComponent<AudioSource> ().Play ();

	}

	public void StopSound(){

		if (GetComponent<AudioSource> ().isPlaying) 
		  GetComponent<AudioSource> ().Stop ();

	}

	public void AnimEnd(){
	
		if (pos == 1) {
		
		  AppController.Position1 = false;
		  AppController.ServedAtOne = 0;
			PlayerController.DeactiveAll(PlayerController.ItemsAtPos1);
		
	 } else if (pos == 2) {
		
		  AppController.Position2 = false;
		  AppController.ServedAtTwo = 0;
			PlayerController.DeactiveAll(PlayerController.ItemsAtPos2);

	 } else if  (pos == 3) {
		
		  AppController.Position3 = false;
		  AppController.ServedAtThree = 0;
			PlayerController.DeactiveAll(PlayerController.ItemsAtPos3);
		}

		// Markers light in the order 0, 1, 2, and PlayerController ends the game once all three
		// are lit.
		if(!Lives[0].activeInHierarchy)
			Lives[0].SetActive(true);
		else if(!Lives[1].activeInHierarchy)
			Lives[1].SetActive(true);
		else if(!Lives[2].activeInHierarchy)
			Lives[2].SetActive(true);
		
		gameObject.SetActive (false);
		parent.SetActive (false);
	}

	public GameObject[] Items;
	public GameObject parent;
	public GameObject[] Lives;
	public int pos;
	private int rand;
}
