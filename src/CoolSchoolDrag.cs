/*
 * Lets a UI element be dragged under the pointer and eases it back to where it started when
 * released. On drag start it publishes itself in the static selfID so drop targets can tell what
 * is being carried, swaps in a preview sprite at reduced scale and shows the pointer object. On
 * release it clears selfID, and a coroutine moves the element home, then hides the pointer and
 * puts back the saved sprite and full scale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CoolSchoolDrag : MonoBehaviour,  IBeginDragHandler, IDragHandler, IEndDragHandler,  IPointerEnterHandler
{
    /// <summary>
    /// The element being dragged, or null when none; drop targets read it in their pointer-enter
    /// handlers.
    /// </summary>
    public static GameObject selfID;
    public Sprite spriteToChange;
    public GameObject gameObjectToChange;
    public GameObject aPointer;
    public Image imageToChange;
    Vector3 initPosition;
    Vector3 initScale;
    RectTransform trRect;
    Sprite initSprite;

    void Start () {
        trRect = transform as RectTransform;
        // Captured once, as a world position; every return animation heads back to this point.
        initPosition = trRect.position;
    }

    void Update () {

    }
    public void OnBeginDrag(PointerEventData eventData) {
        selfID = gameObject;
        // A return still running from the last drop stops, so it neither fights this drag nor hides
        // the pointer; the preview it has not yet undone is not taken for the original sprite.
        StopAllCoroutines();
        if(spriteToChange && imageToChange) {
            // Saving only when the sprite is not already the preview keeps initSprite holding the
            // real original.
            if(imageToChange.sprite != spriteToChange)
                initSprite = imageToChange.sprite;
            imageToChange.sprite = spriteToChange;
            imageToChange.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
        }
        aPointer.SetActive(true);
        // Requires an ITweenAnimationProper component on this same object.
        GetComponent<ITweenAnimationProper>().enabled = false;
    }
    public void OnDrag(PointerEventData eventData) {
        SetDragPosition();
    }
    void SetDragPosition() {
        Vector3 globalMousePos;
        // Projects the mouse onto the parent's plane through the main camera; if the ray misses,
        // the element stays where it is.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(trRect.parent as RectTransform, Input.mousePosition, Camera.main, out globalMousePos)) {
            trRect.position = globalMousePos;
        }
    }


    public void OnEndDrag(PointerEventData eventData) {
        selfID = null;
        StartCoroutine(MoveToInitialPosition(0f));
    }
    public void OnPointerEnter(PointerEventData eventData) {

    }
    public IEnumerator MoveToInitialPosition(float delay) {
        yield return new WaitForSeconds(delay);
        selfID = null;
        float tt = 0;

        while (tt <= 0.51f) {
            // Each frame closes fraction tt of the remaining gap, with tt growing from 0; at tt =
            // 0.5 half the distance left is covered. The loop stops once tt passes 0.51.
            trRect.position = Vector3.Lerp(trRect.position, initPosition, tt);
            yield return null;
            tt += Time.deltaTime;
        }

        aPointer.SetActive(false);
        if (spriteToChange && imageToChange) {
            imageToChange.sprite = initSprite;
            imageToChange.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        
    }
}
