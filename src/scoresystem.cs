/*
 * Shows the best score kept under PlayerPrefs key "1". After Scoree.gameoverr, it stores
 * Scoree.finalscore there when it is at least as high and shows the highscore image.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoresystem : MonoBehaviour {
	public int score1;
	public Image highscore;
	public Text first;

	// Use this for initialization
	void Start () 
	{
		PlayerPrefs.GetInt("1");
		highscore.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		first.text = PlayerPrefs.GetInt ("1").ToString ();
		if(Scoree.gameoverr == true)
		{
			if(Scoree.finalscore >= PlayerPrefs.GetInt ("1"))
			{
				PlayerPrefs.SetInt("1",Scoree.finalscore);
					highscore.enabled = true;
			}
		}


	}
}
