/*
 * Stores the score as the high score when it beats the saved "high" value. Then, every frame, it
 * writes the score, level or high score into its Text according to BtnType.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextsGui : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// GetInt returns 0 for a missing key, so any positive first score gets saved.
		if (AppController.Scores > PlayerPrefs.GetInt ("high")) 
		{
			PlayerPrefs.SetInt ("high",AppController.Scores);
		    AppController.HighScores = PlayerPrefs.GetInt ("high");
		}else
			AppController.HighScores = PlayerPrefs.GetInt ("high");
	}
	
	// Update is called once per frame
	void Update () {
	
       if(BtnType == 0)
		   GetComponent<Text>().text = AppController.Scores.ToString();
		else if(BtnType == 1)
		   GetComponent<Text>().text = AppController.Levels.ToString();
		else if(BtnType == 2)
		   GetComponent<Text>().text = AppController.HighScores.ToString();
	}
	
	public int BtnType;
}
