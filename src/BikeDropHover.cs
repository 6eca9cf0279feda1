/*
 * Drop target that reacts when the pointer enters it while BikeDrag.selfID holds a tool whose name
 * equals receiveFrom. Depending on its flags, it shows a hidden object, copies a sprite onto
 * itself, plays a tween, or counts rubbing passes. In all but the first of these modes it marks
 * its slot in one of BikeLevelManager's static progress arrays, which that manager polls to unlock
 * the next tool.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BikeDropHover : MonoBehaviour, IPointerEnterHandler
{
    public string receiveFrom;
    public Image attachedImage;
    public int audioIndex;
    /// <summary>
    /// Slot in the array chosen by the mode. It must be below that array's length: 5 for chain, 4
    /// for stain, 6 for dirt.
    /// </summary>
    public int progressIndex;
    public int animationIndex;
    public bool hasAnimation, hasImage, hasGameObject;
    public Transform fromT, toT;
    public Vector3 from, to;
    public GameObject containAnim;      //Visible animation   
    public GameObject aPointer;
    // Use this for initialization
    void Start()
    {
        // from and to keep their inspector values unless both transforms are given. In that case
        // the transforms' world positions replace them.
        if (fromT && toT)
        {
            from = fromT.position;
            to = toT.position;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    int iteration;
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (!BikeDrag.selfID)
        {
            return;
        }
        if (BikeDrag.selfID.name.Equals(receiveFrom))
        {
            if (hasGameObject)
            {
                containAnim.SetActive(true);
                BikeDrag.selfID.GetComponent<Image>().enabled = false;
                StartCoroutine(HoverAndRubbing.ComponentStateSwap(BikeDrag.selfID.GetComponent<Image>(), true, 1f));
            }
            else if (hasImage)
            {
                DuplicateImage(attachedImage);
                BikeLevelManager.progressChain[progressIndex] = true;
                BikeDrag.selfID.GetComponent<Image>().enabled = false;
            }
            else
            {
                print("Called");
                if (hasAnimation)
                {
                    containAnim.SetActive(true);
                    BikeDrag.selfID.GetComponent<Image>().enabled = false;
                    StartCoroutine(HoverAndRubbing.ComponentStateSwap(BikeDrag.selfID.GetComponent<Image>(), true, 1f));
                    containAnim.GetComponent<ITweenAnimationProper>().fromState = from;
                    containAnim.GetComponent<ITweenAnimationProper>().toState = to;
                    // Set to false because from and to are world positions.
                    containAnim.GetComponent<ITweenAnimationProper>().islocal = false;
                    containAnim.GetComponent<ITweenAnimationProper>().enabled = true;
                    StartCoroutine(HoverAndRubbing.StateSwapper(containAnim, false, 1f));
                    StartCoroutine(HoverAndRubbing.ComponentStateSwap(containAnim.GetComponent<ITweenAnimationProper>(), false, 1f));

                    BikeLevelManager.progressStain[progressIndex] = true;

                    FadeOutImage();
                }
                else
                {
                    // Rubbing mode counts each entry with the right tool, so the target clears on
                    // the fourth entry.
                    iteration++;
                    if (iteration > 3)
                    {
                        FadeOutImage();
                        BikeLevelManager.progressDirt[progressIndex] = true;
                    }
                }
            }


        }
    }

    void DuplicateImage(Image img)
    {
        Sprite tempSp = img.sprite;
        if (tempSp)
        {
            GetComponent<Image>().sprite = tempSp;
            AudioHandler.ado.PlayerA(3);
        }
    }
    void FadeOutImage()
    {
        if (aPointer)
        {
            Destroy(aPointer);
        }
        if (attachedImage)
        {
            attachedImage.CrossFadeAlpha(0, 1f, false);
            var cg = GetComponent<CanvasGroup>();
            // After fading, the target stops receiving raycasts, so later pointer entries never
            // reach it. This happens only when attachedImage is set.
            cg.interactable = false;
            cg.blocksRaycasts = false;

            AudioHandler.ado.PlayerA(audioIndex);
            StartCoroutine(AudioHandler.ado.StopAudio(1f));
            AudioHandler.ado.AnimateA(animationIndex, attachedImage.transform.position);
        }
    }
}
