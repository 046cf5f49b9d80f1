using UnityEngine;
using UnityEngine.UI;

public class MelreDor : MonoBehaviour {
	public GameObject studios ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Shows the studios panel; backPress hides it again.
	/// </summary>
	public void studioPress()
	{
		studios.SetActive (true);
	}
	public void backPress()
	{
		studios.SetActive (false);
	}
}
