// Stands in for a customer's animation clip, which the engine would play: it fires the clip's
// events on the character's Anims, SelectRandom and PlaySound when the customer shows, StopSound
// and AnimEnd after Patience seconds of game time, so an unserved customer leaves by itself.
using UnityEngine;

public class CustomerClip : MonoBehaviour {

	public const float Patience = 40f;
	private float time;
	private bool begun;

	void OnEnable () {

		time = 0;
		begun = false;
	}

	void Update () {

		Anims anims = GetComponent<Anims>();
		if(!begun)
		{
			begun = true;
			anims.SelectRandom();
			anims.PlaySound();
		}
		time += Time.deltaTime;
		if(time >= Patience)
		{
			anims.StopSound();
			anims.AnimEnd();
		}
	}
}
