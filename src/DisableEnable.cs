/*
 * Locks or unlocks a UI item every frame by comparing its myID with the shared currentActveItemID:
 * the match gets an interactive, raycast-blocking CanvasGroup and white images, and every other
 * item is made non-interactive and tinted dark grey. It tints its own Image if present, otherwise
 * each direct child's Image. isAlwaysOn skips this check.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableEnable : MonoBehaviour {
    public bool isAlwaysOn;
    public int myID;
    public static int currentActveItemID;
    CanvasGroup cg;
    Image image;
    Image[] imagesInChild;
    void Start () {
        cg = GetComponent<CanvasGroup>();
        image = GetComponent<Image>();

        if (!image) {
            // Children are gathered once; any without an Image leave a null slot, which
            // MakeLockAndUnlock skips.
            imagesInChild = new Image[transform.childCount];

            int ii = 0;
            foreach (Transform child in transform) {
                imagesInChild[ii] = child.transform.GetComponent<Image>();
                ii++;
            }
        }
    }
	
    
    void Update () {
        if (image) {
            MakeLockAndUnlock(image);
        } else {
            foreach (Image img in imagesInChild) {
                MakeLockAndUnlock(img);
            }
        }
        
    }

    void MakeLockAndUnlock(Image img) {
        if (isAlwaysOn)
            return;

        // CoolSchoolManager.CaneButtonClicked advances currentActveItemID.
        if (myID == currentActveItemID) {
            cg.interactable = true;
            cg.blocksRaycasts = true;
            if(img)
                img.color = Color.white;
        } else {
            cg.blocksRaycasts = false;
            cg.interactable = false;
            if (img)
                img.color = new Color(0.25f, 0.25f, 0.25f, 1f);
        }
    }

    public void ResetAndMakeVisible() {
        isAlwaysOn = true;
        if (image) {
            UnLockAll(image);
        } else {
            foreach (Image img in imagesInChild) {
                UnLockAll(img);
            }
        }
    }
    /// <summary>
    /// Sets the CanvasGroup flags without checking isAlwaysOn; ResetAndMakeVisible sets isAlwaysOn
    /// so that Update leaves the item unlocked.
    /// </summary>
    void UnLockAll(Image img) {
        cg.interactable = true;
        cg.blocksRaycasts = true;
        if (img)
            img.color = Color.white;
    }
}
