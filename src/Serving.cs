/*
 * Drags a served item by touch and resolves the drop on release. Over one of the three
 * RespectivePosition targets, VerifyObject matches the item by name against that position's active
 * order items. A match adds 10 points, counts toward the level-up total and the served count, and
 * when served equals ordered it clears that customer and frees the slot. Over the dustBin the item
 * is discarded, and dragging cannot start while the game is paused.
 */
using UnityEngine;

public class Serving : MonoBehaviour {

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
				if(GetComponent<Collider2D>()==(Physics2D.OverlapPoint(touchPos)) && !AppController.IsPaused)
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
					
						// Targets are checked in the order 0, 1, 2, so an item overlapping two
						// targets is served only to the first.
						if(gameObject.GetComponent<Renderer>().bounds.Intersects(RespectivePosition[0].GetComponent<Renderer>().bounds))
						{
							if(VerifyObject(PlayerController.ItemsAtPos1))
						    {
							 AppController.Scores += 10;
							 AppController.TemporaryScores+=1;
							 AppController.ServedAtOne+=1;

							 // The ordered count is 1 or 2, set by ItemsSelector; with 2 ordered,
							 // the first match makes ServedAtOne 1 and the customer stays, and the
							 // second makes it 2 and clears them.
							 if(AppController.OrderedAtOne == AppController.ServedAtOne)
							 {
								  PlayerController.DeactiveAll(PlayerController.CharacterAtPos1);
								  PlayerController.DeactiveAll(PlayerController.ItemsAtPos1);
								  AppController.ServedAtOne = 0;
								  AppController.Position1 = false;
							 }
						    }
						}
					   else if(gameObject.GetComponent<Renderer>().bounds.Intersects(RespectivePosition[1].GetComponent<Renderer>().bounds))
						{
							if(VerifyObject(PlayerController.ItemsAtPos2))
							{
								AppController.Scores += 10;
								AppController.TemporaryScores+=1;
								AppController.ServedAtTwo+=1;

								if(AppController.OrderedAtTwo == AppController.ServedAtTwo)
								{
									PlayerController.DeactiveAll(PlayerController.CharacterAtPos2);
									PlayerController.DeactiveAll(PlayerController.ItemsAtPos2);
									AppController.ServedAtTwo = 0;
									AppController.Position2 = false;
								}
							}
						}
						else if(gameObject.GetComponent<Renderer>().bounds.Intersects(RespectivePosition[2].GetComponent<Renderer>().bounds))
						{
							if(VerifyObject(PlayerController.ItemsAtPos3))
							{
							AppController.Scores += 10;
							AppController.TemporaryScores+=1;
							AppController.ServedAtThree+=1;

							if(AppController.OrderedAtThree == AppController.ServedAtThree)
							{
								PlayerController.DeactiveAll(PlayerController.CharacterAtPos3);
								PlayerController.DeactiveAll(PlayerController.ItemsAtPos3);
								AppController.ServedAtThree = 0;
								AppController.Position3 = false;
							}
							}
						}
				else if(gameObject.GetComponent<Renderer>().bounds.Intersects(PlayerController.dustBin.GetComponent<Renderer>().bounds))
				{
					transform.position = initialPosition;
					// Clearing AlreadyPlaced for a non-flower item lets DragObejcts place a new
					// one.
					if(!flower)
						AppController.AlreadyPlaced = false;
					
					gameObject.SetActive(false);

				}
					// This runs after every drop, so the item returns to its start even when it
					// matched nothing.
					transform.position = initialPosition
						;
					detected = false;
					
				}
			}			
		}
	}

	public virtual bool VerifyObject(GameObject[] Items)
	{
		for(int i = 0; i < Items.Length; i++)
		{
			if(Items[i].activeInHierarchy)
			{
				// A match depends on the dragged object and the order item having the same
				// GameObject name.
				if(gameObject.name == Items[i].name)
				{
					PlayerController.CoinSound.GetComponent<AudioSource>().Play();
					Items[i].SetActive(false);
					transform.position = initialPosition;

					// A non-flower item hides itself and reopens placement, while a flower hides
					// its Parent instead.
					if(!flower)
					{
						AppController.AlreadyPlaced = false;
						gameObject.SetActive(false);
					}else
						Parent.SetActive(false);

					return true;
				}
			}
		}

		return false;

	}

	public GameObject[] RespectivePosition;
	private bool detected;
	public bool flower;
	public GameObject Parent;
	private Vector3 initialPosition;
	private Vector2 offset;
}
