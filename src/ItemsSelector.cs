/*
 * When enabled, it shows one random item and records the order size for its position: 1, or 2 when
 * ObjType is 2.
 */
using UnityEngine;

public class ItemsSelector : MonoBehaviour {

	public GameObject[] Items;
	private int rand;
	private int r;
	public int ObjType;
	public int PosType;

	void OnEnable()
	{
		rand = Random.Range(0,Items.Length);
		Items[rand].SetActive(true);

		if(PosType == 1)
			AppController.OrderedAtOne = 1;
		else if(PosType == 2)
			AppController.OrderedAtTwo = 1;
		else if(PosType == 3)
			AppController.OrderedAtThree = 1;


		if(ObjType == 2)
		{
			ActiveItems();
		    if(PosType == 1)
				AppController.OrderedAtOne = 2;
			else if(PosType == 2)
				AppController.OrderedAtTwo = 2;
			else if(PosType == 3)
				AppController.OrderedAtThree = 2;
		}
	}

	public void ActiveItems()
	{
		r = Random.Range(0,Items.Length);

		// It draws again until the second pick differs from the first, so the two shown items are
		// distinct.
		if(r==rand)
		  ActiveItems();
		else
		  Items[r].SetActive(true);
	}
}
