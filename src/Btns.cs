/*
 * Acts as a touch button. For btnType 1 it hides every object in AllObjects and then shows
 * RespectiveObjects, switching panels like a tab, while btnType 2 only plays the click.
 */
using UnityEngine;

public class Btns : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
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
					if(btnType == 1)
					{ 
						if(AppController.isMusic)
							AppController.ClickSound();

						for(int i = 0; i < AllObjects.Length; i++)
							AllObjects[i].SetActive(false);

						// This runs after the loop, so RespectiveObjects stays visible even if it
						// is also listed in AllObjects.
						RespectiveObjects.SetActive(true);
					}
					else if(btnType == 2)
					{ 
						if(AppController.isMusic)
							AppController.ClickSound();
					}
					detected = true;
				}
			}
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
					detected = false;
			}
		}
	}
	
	public int btnType;
	private bool detected;
	public GameObject RespectiveObjects;
	public GameObject[] AllObjects;
}
