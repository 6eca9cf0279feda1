/*
 * Plays the attached Animator's "K1 C" state as soon as the object starts.
 */
using UnityEngine;

public class RoomKitCont : MonoBehaviour {

    private Animator anim;

    void Start () {	
        anim = transform.GetComponent<Animator>();
        anim.Play("K1 C");

    }

    void Update () {
	
	}

}
