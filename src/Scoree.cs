/*
 * Runs a countdown that firstplayPress starts, then counts frames in timer until no objects tagged
 * "mens" remain. At that point it sets the static gameoverr and swaps the main canvas for the
 * game-over canvas. The static finalscore is read by scoresystem to keep the best score.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scoree : MonoBehaviour { 
	public Text dummies;
	public Text timertext;
	public int timer;
	public static bool gameoverr;
	public Canvas gameover;
	public Canvas gamemain;
	public static int finalscore;
	public Text scoretext;
	public Text timetakentext;
	public float myfloat;
	public GameObject firsttext;
	public GameObject alltext;
	public int counter;
	public Text countertext;
	public bool startgame;
	public bool countbool;



	// Use this for initialization
	void Start () 
	{
		myfloat = 0;
		counter = 5;
		countertext.enabled = false;
		startgame = false;
		countbool = false;
		firsttext.SetActive(true);
		alltext.SetActive(true);
		countbool = false;
			
		gamemain.enabled = true;
		gameover.enabled = false;
		gameoverr = false;
	}
	// Update is called once per frame
	void Update ()
	{ 

		// myfloat only collects seconds while countbool is set, and each whole second takes one
		// from counter, so five seconds take counter from 5 to 0.
		if(myfloat >= 1)
		{
			counter-=1;
			myfloat = 0;
		}
		countertext.text = counter.ToString ();
        
		if(countbool == true)
		{
			countertext.enabled = true;
			firsttext.SetActive(false);
			myfloat += 1 * Time.deltaTime;



		}
		// Clearing countbool stops myfloat growing, so counter stays at 0 and startgame stays true
		// from then on.
		if(counter <= 0)
		{
			countbool = false;
			startgame = true;
		}
		if(startgame == true)
		{
			alltext.SetActive(false);
			if(gameoverr == false)
			{
				// timer counts frames, not seconds, so the score depends on frame rate.
				timer = timer + 1;
			}
			else
			{
				timer = timer;
			}
		}

        		// For example, 600 frames gives 9400, and more than 10000 frames makes finalscore
        		// negative.
        		finalscore = 10000 - timer;
		dummies.text = GameObject.FindGameObjectsWithTag ("mens").Length.ToString ();
		timetakentext.text = timer.ToString ();
		scoretext.text = finalscore.ToString ();
		timertext.text = timer.ToString ();
		if(GameObject.FindGameObjectsWithTag ("mens").Length == 0 )
		{
			gameoverr = true;
			gameover.enabled = true;
			gamemain.enabled = false;
		}
	}
	public void firstplayPress()
	{
		countbool = true;
	}
	
}
