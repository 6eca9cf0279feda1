/*
 * Holds the level's shared state: a static six-slot progress array that other scripts set, a
 * static reference to itself, and the eight part images of the cane last clicked. Clicking a cane
 * button advances DisableEnable's active item id, records that cane's parts and opens the pop-up
 * showing its part 3. Update shows the level-complete object once every progress slot is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoolSchoolManager : MonoBehaviour {
    public static CoolSchoolManager manager;
    public GameObject[] SubMenuArrayPopUpCane;
    public GameObject popUpCane;
    public GameObject lvlComplete;
    public RectTransform table;
    public Image canePopUpCaneImage;
    public Image flyerImage;
    public Image popUpFlyerColor;
    public Image popUpFlyerSprite;
    public static bool[] progress;
    RectTransform initObjectClicked;
    Sprite caneClickedSprite;
    private Image[] partOfSelectedCanes;
    void Awake() {
        // Created in Awake so other scripts can write to it from their own Start or click
        // handlers; the unlock step starts over with the level too.
        progress = new bool[6];        
        // Items whose myID is 0 start out unlocked.
        DisableEnable.currentActveItemID = 0;
        partOfSelectedCanes = new Image[8];
        manager = this;
    }
    void Start () {

    }

    void Update () {
        // Stops at the first false slot; once all six are true, the object is set active again
        // every frame.
        foreach(bool val in progress) {
            if(!val)
                return;
        }
        lvlComplete.SetActive(true);
    }
    public void setSubViewActive(int ii) {

        HoverAndRubbing.ActiveGameObjectArray(SubMenuArrayPopUpCane,ii);

    }
    public void SetAsMain(GameObject go) {

    }
    public void CaneButtonClicked(Image img) {
        // Unlocks the DisableEnable item whose myID equals the new value and locks the rest.
        DisableEnable.currentActveItemID++;
        ChoosePartsOfCane(img);
        caneClickedSprite = img.sprite;
        popUpCane.gameObject.SetActive(true);
        // Index 3 is the "CaneImage Nill" child, as filled in by ChoosePartsOfCane.
        canePopUpCaneImage.sprite = GetPart(3).sprite;
    }
    public void SaveFlyer() {
        flyerImage.color = popUpFlyerColor.color;
    }
    public void ProgressSetter(int ii) {
        progress[ii] = true;
    }
    void ChoosePartsOfCane(Image img) {
        // Parts are siblings of the clicked image, found by child name; a missing name makes Find
        // return null and the GetComponent call then throws.
        Transform prnt = img.transform.parent;
        partOfSelectedCanes[0] = prnt.Find("Hand R").GetComponent<Image>();
        partOfSelectedCanes[1] = prnt.Find("Hand L").GetComponent<Image>();
        partOfSelectedCanes[2] = prnt.Find("Foot").GetComponent<Image>();
        partOfSelectedCanes[3] = prnt.Find("CaneImage Nill").GetComponent<Image>();
        partOfSelectedCanes[4] = prnt.Find("Eyes").GetComponent<Image>();
        partOfSelectedCanes[5] = prnt.Find("Lips").GetComponent<Image>();
        partOfSelectedCanes[6] = prnt.Find("Hair").GetComponent<Image>();
        partOfSelectedCanes[7] = prnt.Find("Nose").GetComponent<Image>();
    }
    public Image GetPart(int ii) {
        
        // Slots stay null until a cane is clicked; ii must lie in 0 to 7.
        return partOfSelectedCanes[ii];
    }
}
