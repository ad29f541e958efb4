/*
 * Drags an object by touch and returns it to its start on release. If it overlaps collid at
 * release, it is also deactivated, so collid works as a drop zone that removes it.
 */
using UnityEngine;

public class Draging : MonoBehaviour {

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

					offset = new Vector2(transform.position.x - touchPos.x, transform.position.y-touchPos.y);
					detected = true;	
				}
			}
			if(detected)
				transform.position = new Vector3(touchPos.x+offset.x,touchPos.y+offset.y,transform.position.z);
			
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
				{
					// The overlap test uses the two renderers' world bounds rather than the
					// colliders, so a drop counts as soon as the sprite boxes touch.
					if(gameObject.GetComponent<Renderer>().bounds.Intersects(collid.GetComponent<Renderer>().bounds))
					{
						transform.position = initialPosition;
						gameObject.SetActive(false);
					}
					transform.position = initialPosition;
					detected = false;	
				}
			}

			
		}
	}
	
	private bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject collid;
}
