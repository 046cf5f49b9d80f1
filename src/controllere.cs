/*
 * Turns parennt about y and cam about x for as long as the flag set by a button handler stays on.
 * Each button is hidden once its angle limit is reached. accuraccy is stepped between -1 and 1 by
 * the two AC handlers and picks the degrees turned per frame and the label shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class controllere : MonoBehaviour {
	public GameObject parennt;
	public bool left;
	public bool right;
	public bool up;
	public bool down;
	public bool nomove;
	public float speed;
	public GameObject cam;
	public float leftspeed;
	public float rightspeed;
	public int accuraccy;
	public Text acctext;
	public GameObject upbtn;
	public GameObject leftbtn;
	public GameObject rightbtn;
	public GameObject downbtn;
	
	
	// Use this for initialization
	void Start () {
		nomove = true;
	}
	
	// Update is called once per frame
	void Update () {


		// Euler angles read 0 to 360, so x from 50 up to 180 is the limit reached by positive
		// pitch from up.
		if(cam.transform.eulerAngles.x >= 50 && cam.transform.eulerAngles.x < 180)
		{ up= false;upbtn.SetActive(false);}

		else
		{ upbtn.SetActive(true);}
		// x above 180 and at most 323 is the limit reached by the negative pitch from down.
		if(cam.transform.eulerAngles.x <= 360-37 && cam.transform.eulerAngles.x > 180)
		{ down= false;downbtn.SetActive(false);}
		else
		{ downbtn.SetActive(true);}
		// y from 180 to 280 stops left, and y from 70 to 180 stops right, which leaves about 150
		// degrees of yaw.
		if(parennt.transform.eulerAngles.y <= 360-80 && parennt.transform.eulerAngles.y >= 180 )
		{left= false;leftspeed = 0;leftbtn.SetActive(false);} 
	
			else
		{leftbtn.SetActive(true);}
		if(parennt.transform.eulerAngles.y >= 70 && parennt.transform.eulerAngles.y <= 180 )
		{right= false;rightspeed = 0;rightbtn.SetActive(false);}
		else
		{rightbtn.SetActive(true);}
		// For accuraccy of 0, 1 or -1 these branches reset all three speeds every frame.
		if(accuraccy == 0)
		{speed = 1; leftspeed =1; rightspeed = 1;acctext.text = "Normal";}
		if(accuraccy == 1)
		{speed = 2; leftspeed =2; rightspeed = 2;acctext.text = "Extreme";}
		if(accuraccy == -1)
		{speed = 0.3f; rightspeed = 0.3f; leftspeed =0.3f;acctext.text = "Slow";}
		// Turns are per frame, so Normal at 60 frames per second turns 60 degrees per second.
		if(right)
		{parennt.transform.Rotate (0,rightspeed,0);
		}
		
		if(left)
		{
			parennt.transform.Rotate (0,-leftspeed,0);
		}
		if(up)
		{
			cam.transform.Rotate (speed,0,0);
		}
		if(down)
		{
			cam.transform.Rotate (-speed,0,0);
		}
		// When nomove is set, every flag is cleared on each frame.
		if(nomove)
		{
			
			right = false;
			left = false;
			up = false;
			down = false;
		}

	}
	/// <summary>
	/// Each direction press clears the other flags and nomove, so one way turns at a time until a
	/// limit or another press.
	/// </summary>
	public void leftPress ()
	{
		left = true;
		up = false;
		down = false;
		nomove = false;
		right = false;
	}

	public void rightPress()
	{
		left = false;
		up = false;
		down =false;
		nomove = false;
		right = true;
	}
	public void upPress ()
	{
		left =false;
		nomove = false;
		up = true;
		down =false;
		right = false;
	}
	public void downPress ()
	{
		left =false;
		nomove = false;
		up = false;
		down =true;
		right = false;
	}
	/// <summary>
	/// up and down are left as they are here, and Update clears them next frame because nomove is
	/// set.
	/// </summary>
	public void nomovePress ()
	{
		left =false;
		nomove = true;
		right = false;
		}
	public void ACcupPress()
	{
		// The checks keep accuraccy from going above 1 or below -1.
		if(accuraccy != 1)
			{accuraccy += 1;}
	}
	public void ACcdownnPress()
	{
		if(accuraccy != -1)
			{accuraccy += -1;}

	}
	
}
