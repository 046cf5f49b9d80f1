using UnityEngine;
using UnityEngine.UI;

public class Besttime : MonoBehaviour {
	public Text besttim;
	// Use this for initialization
	void Start () {
		// Key "1" stores the best final score, so this shows the timer ticks of that round.
		besttim.text = (10000 - PlayerPrefs.GetInt ("1")).ToString ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
