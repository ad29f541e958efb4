/*
 * Lets one finger drag a flower, which snaps back to its start on release. Dropped on collid, it
 * lights the next allowed RespectiveObject slot, and Check then shows Anim and resets
 * RespectiveFlowers once all of them are active. Dropped on the shared dustBin, it is hidden.
 */
using UnityEngine;

public class DragFlowers : MonoBehaviour {

	// Use this for initialization
	void Start () {

		initialPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.touchCount == 1)
		{
			
			Vector3 p = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2(p.x,p.y);
			
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected)
			{
				if(GetComponent<Collider2D>()==(Physics2D.OverlapPoint(touchPos)))
				{
					if(AppController.isMusic)
						AppController.ClickSound();
					
					// offset keeps the grab point fixed under the finger; for example, an object
					// at (2,1) touched at (1.5,1) gives an offset of (0.5,0).
					offset = new Vector2(transform.position.x - touchPos.x, transform.position.y-touchPos.y);
					detected = true;	
				}
			}
			if(detected)
			{
				transform.position = new Vector3(touchPos.x+offset.x,touchPos.y+offset.y,transform.position.z);
				PlayerController.Indication.SetActive(true);
			}
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
				{
					PlayerController.Indication.SetActive(false);
					if(gameObject.GetComponent<Renderer>().bounds.Intersects(collid.GetComponent<Renderer>().bounds))
					{
						// Slots fill from index 2 downward, and type limits how many are
						// reachable: type 1 reaches only index 0, type 2 reaches 1 and 0, and type
						// 3 reaches all three.
						if(!RespectiveObject[2].activeInHierarchy && type >2)
							RespectiveObject[2].SetActive(true);
						else if(!RespectiveObject[1].activeInHierarchy && type >1)
							RespectiveObject[1].SetActive(true);
						else if(!RespectiveObject[0].activeInHierarchy && type >0)
							RespectiveObject[0].SetActive(true);

						Check();
					}
						else if(gameObject.GetComponent<Renderer>().bounds.Intersects(PlayerController.dustBin.GetComponent<Renderer>().bounds))
						{
							transform.position = initialPosition;
							gameObject.SetActive(false);
						}
					detected = false;
					transform.position = initialPosition
						;
				}
			}
			
			
		}
	}

	public void Check()
	{
		// The loop breaks at the first inactive flower, so it reaches the last index with
		// everything active only when the whole array is active.
		for(int i = 0; i < RespectiveFlowers.Length;i++)
		{ 
			if(!RespectiveFlowers[i].activeInHierarchy)	
				break;
			else if(i+1 == RespectiveFlowers.Length && RespectiveFlowers[i].activeInHierarchy)
			{
				Anim.SetActive(true);
				for(int j = 0; j < RespectiveFlowers.Length; j++)	
					RespectiveFlowers[j].SetActive(false);
			}
		}
	}
	
	private bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public int type;
	public GameObject collid;
	public GameObject[] RespectiveObject;
	public GameObject[] RespectiveFlowers;
	public GameObject Anim;
}
