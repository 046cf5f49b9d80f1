using UnityEngine;

public class Hitobject : MonoBehaviour {
	RaycastHit hit;
	// Use this for initialization
	void Start () {
		// Layer 8 is excluded from the cast.
		int mask = 1 << 8;
		
		mask = ~mask;
			
			// Runs once in Start, so only the pose at startup is tested.
			if(Physics.Raycast(transform.position,transform.TransformDirection (Vector3.forward),out hit,Mathf.Infinity,mask))
		{
			Debug.DrawRay(transform.position,transform.TransformDirection (Vector3.forward)*hit.distance,Color.yellow);
			Debug.Log("Did hit");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
