/*
 * Acts as a menu touch button chosen by btnType. 1 loads scene 2, 2 and 3 open store pages, 4
 * toggles AppController.isSound and starts or stops GamePlaySound, and 5 toggles
 * AppController.isMusic, which gates the click sounds. Both toggles swap the sprite between its
 * default and changeSprite.
 */
using UnityEngine;

public class MenuBtn : MonoBehaviour {

	public Sprite changeSprite;
	private SpriteRenderer spriteChange;
	private Sprite defaultSprite;

	/// <summary>
	/// These track each toggle's state for this button only, and they start true whenever the
	/// object loads.
	/// </summary>
	private bool soundOn = true;
	private bool musicOn = true;

	void Awake()
	{
		spriteChange = GetComponent<SpriteRenderer>();
	}

	void Start () 
	{
		// This is read in Start, after Awake has cached the SpriteRenderer, so the default sprite
		// can be restored when a toggle is switched back on.
		defaultSprite = spriteChange.sprite;

	}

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
						
						Application.LoadLevel(2);
					}
					else if(btnType == 2)
					{
						if(AppController.isMusic)
							AppController.ClickSound();
						
						Application.OpenURL("market://details?id=com.SampleStudio");
					}
					else if(btnType == 3)
					{
						if(AppController.isMusic)
							AppController.ClickSound();
						
						Application.OpenURL("market://details?id=com.SampleStudio.MyFlowerShop");
					}
					else if(btnType == 4)
					{
						// The toggle reacts only when lvlNumber is 0, because this if governs the
						// if-else that follows.
						if(lvlNumber== 0)
						if(soundOn)
						{
							spriteChange.sprite = changeSprite;
							soundOn = false;
							
							AppController.isSound = false;
							GamePlaySound.StopSound();
						}else
						{
							spriteChange.sprite = defaultSprite;
							soundOn = true;
							
							AppController.isSound = true;
							GamePlaySound.PlaySound();
							
							if(AppController.isMusic)
								AppController.ClickSound();
						}
					}else if(btnType == 5)
					{
						if(lvlNumber== 0)
						if(musicOn)
						{
							// The click plays before isMusic is cleared, so switching off still
							// clicks once, while switching on plays no click because the flag is
							// still false.
							if(AppController.isMusic)
								AppController.ClickSound();
							
							spriteChange.sprite = changeSprite;
							musicOn = false;
							
							AppController.isMusic = false;
						}else
						{
							if(AppController.isMusic)
								AppController.ClickSound();
							
							spriteChange.sprite = defaultSprite;
							musicOn = true;
							
							AppController.isMusic = true;
						}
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
	public int lvlNumber;
	private bool detected;
}
