/*
 * Drags an object by touch and returns it to its start on release. Dropping it on collid while
 * AppController.AlreadyPlaced is false shows RespectiveObject and sets that flag, which blocks
 * further placements until something clears it.
 */
using UnityEngine;

public class DragObejcts : MonoBehaviour {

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
			{
				transform.position = new Vector3(touchPos.x+offset.x,touchPos.y+offset.y,transform.position.z);
			
				// The shared Indication hint appears only while no object has been placed yet, and
				// it is hidden again on release.
				if(!AppController.AlreadyPlaced)
					PlayerController.Indication.SetActive(true);

			}
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
				{
					PlayerController.Indication.SetActive(false);

					if(gameObject.GetComponent<Renderer>().bounds.Intersects(collid.GetComponent<Renderer>().bounds) && !AppController.AlreadyPlaced)
					{
						RespectiveObject.SetActive(true);
						AppController.AlreadyPlaced = true;
					}
					detected = false;
					// The object goes back to initialPosition whether or not the drop was
					// accepted.
					transform.position = initialPosition
						;
				}
			}
			
			
		}
	}
	
	private bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject collid;
	public GameObject RespectiveObject;
}
