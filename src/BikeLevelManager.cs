/*
 * Polls the static progress arrays each frame. When every flag in a group is set, it advances
 * BikeDrag's shared step. It also steps the front tyre through its sprites for the pump.
 */
using UnityEngine;
using UnityEngine.UI;

public class BikeLevelManager : MonoBehaviour
{
    public Image frontTyre;
    public Sprite[] frontTyreSprite;
    public GameObject popUpChain, chainBox;
    public static bool[] progressChain, progressStain, progressDirt;
    private int tyreSpriteIndex;
    [SerializeField]
    private bool once;
    // Use this for initialization
    void Start()
    {
        progressChain = new bool[5];
        progressStain = new bool[4];
        progressDirt = new bool[6];
    }

    // Update is called once per frame
    void Update()
    {
        // ProgressChecker only raises the step: it sets nextIndex when the step is at or below it.
        // So after the chain group sets 4, a finished dirt group (2) no longer changes the step.
        ProgressChecker(progressChain, popUpChain, false, 4);
        ProgressChecker(progressStain, null, false, 3);
        ProgressChecker(progressDirt, null, false, 2);
    }

    void ProgressChecker(bool[] bl, GameObject toBeOperated, bool stateToSet, int nextIndex)
    {
        foreach (var item in bl)
        {
            if (!item)
            {
                return;
            }
        }
        if (BikeDrag.currentActveItemID <= nextIndex)
        {
            BikeDrag.currentActveItemID = nextIndex;
        }
        if (toBeOperated)
        {
            StartCoroutine(HoverAndRubbing.StateSwapper(toBeOperated, stateToSet, 1f));
            // The StateSwapper call repeats on every frame the chain group stays complete. The
            // once flag limits the effect, sound and chainBox hiding to the first time.
            if (!once)
            {
                AudioHandler.ado.AnimateA(4, toBeOperated.transform.position);
                AudioHandler.ado.PlayerA(0);
                once = true;
                chainBox.SetActive(false);
            }
        }
    }

    public bool TypeFilling()
    {
        // With three sprites, calls one to three show sprites 0 to 2 and return false. The fourth
        // call sets the step to 5 and returns true.
        if (tyreSpriteIndex > frontTyreSprite.Length-1)
        {
            BikeDrag.currentActveItemID = 5;
            return true;
        }

        frontTyre.sprite = frontTyreSprite[tyreSpriteIndex];
        tyreSpriteIndex++;
        return false;
    }
}
