using UnityEngine;

public class scenebuttons : MonoBehaviour {
	public string levelname;
	public GameObject loading;
	public float timer;

	public bool isload;

	// Use this for initialization
	void Start () 
	{
		isload = false;
		timer = 0;
		loading.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shows the loading panel and waits three seconds before loading levelname.
		if(isload == true)
		{
			loading.SetActive(true);
			timer += 1 * Time.deltaTime;
			if(timer >= 3)
			{
				Application.LoadLevel (levelname);
			}
		}

	}

	public void loadlevelPress( )
	{
		isload = true;
		
	}
}
