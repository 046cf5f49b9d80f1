using UnityEngine;
using UnityEngine.UI;

public class hitsimple : MonoBehaviour {

	RaycastHit hit;
	public bool hi;
	public Animator myclip;
	public int mint;

	public Image splash;
		
	public AudioSource gunshooot;


	// Use this for initialization
	void Start () 
	{
		splash.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Odd shot counts play "anim", even ones "mina", replayed every frame.
		if(mint >= 1)
		{
			if(mint % 2 == 1)
			{
				myclip.Play ("anim");
			}
			if(mint % 2 == 0)
			{
				myclip.Play ("mina");
			}
		}
		
	}
	public void  shootPress()
	{
		mint = mint + 1;
		splash.enabled = true;
		
		// Any object hit is destroyed, with no tag check, so non-targets can be removed too.
		if(Physics.Raycast (transform.position,transform.forward,out hit))//out hit defines the hit point
		{
			Destroy (hit.transform.gameObject);
			hi =true;
		}
	}
	public void btdownPress()
	{
		splash.enabled = false;
	
		gunshooot.Play ();
	}
}
