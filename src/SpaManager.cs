using UnityEngine;

public class SpaManager : MonoBehaviour {

	public static bool[]progress;
	public GameObject lvlComplete;
	// Use this for initialization
	void Start () {
	
		// Every step starts unfinished each time this object starts.
		progress=new bool[5];
	}
	
	// Update is called once per frame
	void Update () {
	
		// All five steps must be true before the level counts as complete.
		foreach(bool isBoolChecked in progress)
		{

			if(isBoolChecked==false)
				return;
		}

		lvlComplete.SetActive(true);
		PlayerPrefs.SetInt("levelAvailable",3);
		PlayerPrefs.Save();

	}
}
