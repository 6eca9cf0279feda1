using UnityEngine;

/// <summary>
/// Logs each lifecycle call. Update prints on every frame.
/// </summary>
public class testests : MonoBehaviour {

	public testests()
    {

    }
    void OnEnable()
    {
        print("test enable");
    }

	// Use this for initialization
	void Start () {

        print("test start");
	}
	
	// Update is called once per frame
	void Update () {

        print("test Update");
	}
    void OnDisable()
    {
        print("test Disable");
    }
}
