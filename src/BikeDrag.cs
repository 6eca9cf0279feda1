/*
 * Makes a UI element a draggable tool that is unlocked only while its myID equals the shared
 * currentActveItemID, unless isAlwaysOn is set. Locked tools are dimmed and blocked from pointer
 * events. While one is dragged, the tool follows the mouse and puts itself in the static selfID,
 * which BikeDropHover reads when the pointer enters a drop target. Ending a drag clears selfID and
 * glides the tool back to where it started. Pointer-controlled tools are never dragged; they act
 * when the pointer enters them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BikeDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerEnterHandler
{
    /// <summary>
    /// Static, so all tools share one held-tool slot. Drop targets compare its name against the
    /// tool they accept.
    /// </summary>
    public static GameObject selfID;
    public BikeLevelManager blm;
    public Sprite spriteToChange;
    public GameObject pointerControlledAssociated;
    public GameObject gameObjectToChange;
    public GameObject lvlComplete;
    public int myID;
    /// <summary>
    /// Shared step counter. Apart from isAlwaysOn tools, only the tool whose myID equals it is
    /// unlocked. BikeLevelManager raises it as each group of tasks completes.
    /// </summary>
    public static int currentActveItemID;
    /// <summary>
    /// Seconds the glide home lasts in the MoveToInitialPosition coroutines.
    /// </summary>
    public float backTIme = 1;
    private CanvasGroup cg;
    Image image;
    Image[] imagesInChild;
    Sprite originalSprite;
    ITweenAnimationProper iTAnim;
    /// <summary>
    /// isStarted is true while a return coroutine runs. OnEndDrag starts a new return only when it
    /// is false.
    /// </summary>
    public bool isStarted, pointerControlled, isAlwaysOn;
    public GameObject[] arrayOfPointers;
    // Use this for initialization
    void Start()
    {
        trRect = this.transform as RectTransform;
        // Captured once as a world position. Every later return without an explicit target aims
        // back here.
        initPosition = trRect.position;
        // Each instance resets the shared step to 1 in its own Start, so the first step's tool
        // begins unlocked.
        currentActveItemID = 1;
        cg = GetComponent<CanvasGroup>();
        image = GetComponent<Image>();
        if (image && spriteToChange)
        {
            originalSprite = image.sprite;
        }
        iTAnim = GetComponent<ITweenAnimationProper>();

        // With no Image of its own, the tool tints its children instead. The array has one slot
        // per direct child, null where a child lacks an Image, and MakeLockAndUnlock skips those
        // slots.
        if (!image)
        {
            imagesInChild = new Image[this.transform.childCount];
            int index = 0;
            foreach (Transform go in this.transform)
            {
                imagesInChild[index] = go.GetComponent<Image>();
                index++;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so a change to currentActveItemID shows on the next frame without any
        // notification.
        if (image)
        {
            MakeLockAndUnlock(image);
        }
        else
        {
            foreach (var item in imagesInChild)
            {

                MakeLockAndUnlock(item);
            }
        }
    }

    void MakeLockAndUnlock(Image img)
    {
        if (isAlwaysOn)
        {
            return;
        }
        if (myID == currentActveItemID)
        {
            cg.interactable = true;
            cg.blocksRaycasts = true;
            if (img)
            {
                img.color = Color.white;
            }

        }
        else
        {
            cg.blocksRaycasts = false;
            cg.interactable = false;
            if (img)
            {


                // Locked tools are tinted to a quarter brightness at full opacity. With
                // blocksRaycasts off they receive no pointer events, so they cannot be dragged.
                img.color = new Color(0.25f, 0.25f, 0.25f, 1);
            }
        }

    }
    #region UI interface
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (pointerControlled)
        {
            return;
        }
        // A return still running from the last drop stops, so it does not pull the tool home again.
        StopAllCoroutines();
        isStarted = false;
        if (arrayOfPointers.Length != 0)
        {
            SetArrayState(arrayOfPointers, true);
        }


        if (gameObjectToChange)
        {
            // Swaps the visible tool for a separate held version while dragging. OnEndDrag
            // reverses both steps.
            GetComponent<Image>().enabled = false;
            gameObjectToChange.SetActive(true);
        }
        selfID = this.gameObject;

        if (image && spriteToChange)
        {
            originalSprite = image.sprite;
            image.sprite = spriteToChange;
        }

    }

    public void OnDrag(PointerEventData eventData)
    {
        if (pointerControlled)
        {
            return;
        }

        MoveWithMouse();




    }

    private void MoveWithMouse()
    {
        Vector3 worldPoint;
        // Maps the mouse through the main camera onto the parent's plane. If the point misses that
        // plane, the tool stays put for this frame.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(trRect.parent as RectTransform, Input.mousePosition, Camera.main, out worldPoint))
        {
            trRect.position = worldPoint;

        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (!pointerControlled)
        {
            return;
        }

        if (pointerControlled)
        {
            switch (this.gameObject.name)
            {
                case "Pump":
                    var pp = pointerControlledAssociated.GetComponent<Animator>();
                    if (pp)
                    {
                        print("Got it");
                    }
                    pp.Play("Pumping", 0, 0);

                    AudioHandler.ado.PlayerA(20);
                    // TypeFilling advances the tyre one sprite per pump and returns true only once
                    // all sprites have been shown. Then this object is passed to StateSwapper with
                    // false and a half-second delay.
                    if (blm.TypeFilling())
                        StartCoroutine(HoverAndRubbing.StateSwapper(this.gameObject, false, 0.5f));

                    break;
                case "ChainCover":
                    pointerControlledAssociated.SetActive(true);
                    break;

            }
        }
    }
    Vector3 initPosition;
    RectTransform trRect;
    public void OnEndDrag(PointerEventData eventData)
    {
        if (pointerControlled)
        {
            return;
        }


        // Cleared before any drop target can see it again, so targets react only while a drag is
        // in progress.
        selfID = null;
        if (arrayOfPointers.Length != 0)
        {
            SetArrayState(arrayOfPointers, false);
        }

        if (gameObjectToChange)
        {
            GetComponent<Image>().enabled = true;
            gameObjectToChange.SetActive(false);
        }

        if (image && spriteToChange)
        {
            image.sprite = originalSprite;
        }
        // When a return is already running, a second one is not stacked on it.
        if (!isStarted)
        {
            StartCoroutine(MoveToInitialPosition(0));

        }



    }

    public static void SetArrayState(GameObject[] array, bool state)
    {
        foreach (var item in array)
        {
            if (item)
            {
                item.SetActive(state);
            }
        }
    }

    public IEnumerator MoveToInitialPosition(float delay)
    {
        isStarted = true;
        yield return new WaitForSeconds(delay);
        if (iTAnim)
        {
            iTAnim.enabled = false;
        }

        float tt = 0;
        while (tt <= backTIme)
        {
            // Lerps from the current position rather than the start, with a fraction growing from
            // 0 toward 1. With backTIme 1 and tt 0.5, the tool covers half the remaining gap, so
            // it slows as it nears home.
            trRect.position = Vector3.Lerp(trRect.position, initPosition, tt / backTIme);
            yield return null;
            tt += Time.deltaTime;
        }
        if (image && spriteToChange)
        {
            image.sprite = originalSprite;
        }
        isStarted = false;
        // Another tool may be dragged by now; its reference stays.
        if (selfID == this.gameObject)
            selfID = null;
    }
    public IEnumerator MoveToInitialPosition(float delay, Vector3 newPosition)
    {
        isStarted = true;
        yield return new WaitForSeconds(delay);
        if (iTAnim)
        {
            iTAnim.enabled = false;
        }

        float tt = 0;
        while (tt <= backTIme)
        {
            // Unlike the other overloads this works in local space, so newPosition is relative to
            // the parent.
            trRect.localPosition = Vector3.Lerp(trRect.localPosition, newPosition, tt / backTIme);
            yield return null;
            tt += Time.deltaTime;
        }
        if (image && spriteToChange)
        {
            image.sprite = originalSprite;
        }
        isStarted = false;
        // Another tool may be dragged by now; its reference stays.
        if (selfID == this.gameObject)
            selfID = null;
    }

    public IEnumerator MoveToInitialPosition(float delay, int currentItemID)
    {
        isStarted = true;
        yield return new WaitForSeconds(delay);
        if (iTAnim)
        {
            iTAnim.enabled = false;
        }

        float tt = 0;
        while (tt <= backTIme)
        {
            trRect.position = Vector3.Lerp(trRect.position, initPosition, tt / backTIme);
            yield return null;
            tt += Time.deltaTime;
        }
        // Hands the shared step to currentItemID only after the glide ends, which unlocks that
        // tool. This overload leaves selfID unchanged.
        currentActveItemID = currentItemID;
        if (image && spriteToChange)
        {
            image.sprite = originalSprite;
        }
        isStarted = false;
    }
    #endregion
}
