using UnityEngine;

/// <summary>
/// Survives scene loads, so one instance handles Back in every scene.
/// </summary>
public class MobileExit : MonoBehaviour {

	public float ButtonCooler = 1;
	public int ButtonCount = 0;

	void Start () {

		  DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {

if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Quits only on a second Back press within one second of the first; otherwise it
			// restarts the window.
			if (ButtonCooler > 0 && ButtonCount == 1) //Rest your ButtonCooler time and check if this has been pressed
			{
				Application.Quit();
			}
			else
			{
				ButtonCooler = 1;
				ButtonCount += 1;
			}
		}
		
		if (ButtonCooler > 0)
		{
			ButtonCooler -= 1* Time.deltaTime;
		}
		else //Reset your Button count
		{
			ButtonCount = 0;
		}
	}
}
