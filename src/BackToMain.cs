/*
 * Acts as a touch button whose btnType picks the action. 0 pauses by freezing time, 1 resumes, 2
 * resets and loads scene 2, and 3 resets, destroys the menu music object and loads scene 1. The
 * detected flag lets one touch fire the button only once.
 */
using UnityEngine;

public class BackToMain : MonoBehaviour {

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
				// The tap counts only when the collider found at the touch point is this object's
				// own collider.
				if(GetComponent<Collider2D>()==(Physics2D.OverlapPoint(touchPos)))
				{
					if(btnType == 0)
					{ 
						if(AppController.isMusic)
							AppController.ClickSound();

						Time.timeScale = 0;
						AppController.IsPaused = true;
					}
					else if(btnType == 1)
					{ 
						if(AppController.isMusic)
							AppController.ClickSound();

						Time.timeScale = 1;
						AppController.IsPaused = false;
					}
					else if(btnType == 2)
					{ 
						if(AppController.isMusic)
							AppController.ClickSound();
						AppController.Reset();
						Application.LoadLevel(2);
						// Setting timeScale back to 1 keeps the loaded scene from starting frozen
						// after a pause.
						Time.timeScale = 1;
					}
					else if(btnType == 3)
					{
						if(AppController.isMusic)
							AppController.ClickSound();
						
							AppController.Reset();
						
						GameObject sound = GameObject.Find("MainMenuSound");
						if(sound)
						{
							GamePlaySound.AudioBegin = false;
							Destroy(sound);
						}
						
							Application.LoadLevel(1);
						Time.timeScale = 1;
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
}
