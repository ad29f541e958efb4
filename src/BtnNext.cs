/*
 * Acts as a touch button. btnType 0 loads scene lvlNumber, and btnType 1 swaps panels by showing
 * NextScene and hiding PreviousScene.
 */
using UnityEngine;

public class BtnNext : MonoBehaviour {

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
					if(btnType == 0)
					{
						if(AppController.isMusic)
							AppController.ClickSound();

						Application.LoadLevel(lvlNumber);
					}
					else if(btnType == 1)
					{
						if(AppController.isMusic)
							AppController.ClickSound();

						NextScene.SetActive(true);
						PreviousScene.SetActive(false);
					}
					detected = true;
				}
			}
			// Only the end or cancel of the touch clears detected, so a held finger cannot fire
			// the button again.
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
					detected = false;
			}
		}
	}
	
	public int btnType;
	public int lvlNumber;
	private bool detected;
	public GameObject PreviousScene;
	public GameObject NextScene;
}
