using UnityEngine;

/// <summary>
/// Scans the flowers each frame, but the result is not used.
/// </summary>
public class FlowersController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		for(int i = 0; i < RespectiveFlowers.Length;i++)
		{ 
			if(!RespectiveFlowers[i].activeInHierarchy)
			{
				break;
			}
		}
	}
	public GameObject[] RespectiveFlowers;
	public GameObject Anim;
}
