using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The spa's drag tool, following BikeDrag's rules: only the tool whose myID matches the shared
/// turn can be dragged, and its hover areas show only while it is dragged.
/// </summary>
public class ShowerScript : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    // The tool being dragged; the hover areas read it.
    public static GameObject goSelf;
    public static int currentActveItemID;
    public int myID;
    public int progressIndex;
    public GameObject[] arrayOfPointers;
    CanvasGroup cg;
    Image image;
    RectTransform trRect;
    Vector3 initPosition;

    void Start()
    {
        trRect = this.transform as RectTransform;
        initPosition = trRect.position;
        currentActveItemID = 1;
        cg = GetComponent<CanvasGroup>();
        image = GetComponent<Image>();
    }

    void Update()
    {
        // Once the turn has moved past this tool, its step is done.
        if (currentActveItemID > myID)
        {
            SpaManager.progress[progressIndex] = true;
        }
        if (myID == currentActveItemID)
        {
            cg.interactable = true;
            cg.blocksRaycasts = true;
            image.color = Color.white;
        }
        else
        {
            cg.blocksRaycasts = false;
            cg.interactable = false;
            image.color = new Color(0.25f, 0.25f, 0.25f, 1);
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        BikeDrag.SetArrayState(arrayOfPointers, true);
        goSelf = this.gameObject;
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 worldPoint;
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(trRect.parent as RectTransform, Input.mousePosition, Camera.main, out worldPoint))
        {
            trRect.position = worldPoint;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        goSelf = null;
        BikeDrag.SetArrayState(arrayOfPointers, false);
        trRect.position = initPosition;
    }
}
