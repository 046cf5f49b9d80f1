using UnityEngine;

public class escbutton : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Quit has no effect in the editor.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
	
	}
}
