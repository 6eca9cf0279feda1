/*
 * Acts as a drop zone: when the pointer enters while an object named "Baloons" is being dragged,
 * it marks progress slot 5, hides the dragged image, starts a coroutine on that image and shows
 * the balloon object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CoolSchoolDrop : MonoBehaviour,  IPointerEnterHandler {
    public GameObject baloon;
    
    void Start () {
	
    }
	

    void Update () {
	
    }

    public void OnPointerEnter(PointerEventData eventData) {
        // selfID is null whenever no drag is in progress.
        if (CoolSchoolDrag.selfID == null)
            return;
        switch(CoolSchoolDrag.selfID.name) {
            case ("Baloons"):
                CoolSchoolManager.progress[5] = true;
                CoolSchoolDrag.selfID.GetComponent<Image>().enabled = false;
                StartCoroutine(HoverAndRubbing.ComponentStateSwap<Image>(CoolSchoolDrag.selfID.GetComponent<Image>(), true, 1));
                baloon.SetActive(true);
                break;
        }
    }
}
