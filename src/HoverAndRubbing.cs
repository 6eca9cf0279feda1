/*
 * Runs a UI rub-or-hover interaction whose behaviour is chosen by mytype. In iterations mode, each
 * pointer entry counts a rub, shows the foam and advances the bar sprite. Leaving the element
 * after enough rubs activates finalGO, hides the parent, plays audio and sets the active item to
 * activeNext. In hoverTime mode, Update redraws the bar each frame, and entering starts a
 * two-second timer that swaps goSetActive and goSetDeActive unless the pointer leaves first. The
 * static coroutine helpers delay SetActive or enabled changes, and ITweenAnimationProper also
 * calls them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HoverAndRubbing : MonoBehaviour , IPointerEnterHandler, IPointerExitHandler
{

	public int iterations;
	public int activeNext;

	public GameObject soapFoam;
	public GameObject finalGO;
	public Image bars;
	public Sprite[] sprtsBar;

    public PopUpType mytype;

	public GameObject goSetActive;
	public GameObject goSetDeActive;




	public GameObject rubbingTowerl;

	public bool isInProgress;
	private float myTimer;

	private int hasRubs;

	[HideInInspector]
	public enum PopUpType
	{
		iterations,
		hoverTime
	}
	/// <summary>
	/// Start shows sprtsBar[0], the empty bar, before any rub.
	/// </summary>
	void Start()
	{
		bars.sprite = sprtsBar[0];
		myTimer = Mathf.Infinity;

	
	}

	void OnEnable()
	{

    }

	// Update is called once per frame
	void Update ()
    {
		if (mytype == PopUpType.hoverTime) {
			bars.sprite = sprtsBar [BarIndex ()];
		}





		
	}
	#region IPointerEnterHandler implementation


	public void OnPointerEnter (PointerEventData eventData)
	{
		switch (mytype) {
		case PopUpType.iterations:
			{
				// The index is taken before hasRubs++, so the sprite reflects the rubs counted
				// before this entry. For example, with iterations 4, 5 sprites and hasRubs 2, the
				// share is 0.5 and floor(2.5) gives sprite 2.
				bars.sprite = sprtsBar[BarIndex ()];
				if (soapFoam) {
					soapFoam.SetActive (true);
				}
				hasRubs++;
				break;
			}	
		case PopUpType.hoverTime:
			{
				myTimer = Time.time + 2;
				// The coroutine is started by name because StopCoroutine("TimerForHover") in
				// OnPointerExit can only stop it that way.
				StartCoroutine ("TimerForHover");

				break;
			}
		}


		// This branch runs in either mode. The towel shows, then it and goSetActive hide after 2 s
		// and the parent hides after 3 s.
		if(ShowerScript.goSelf.name == "Towel")
		{

			rubbingTowerl.SetActive(true);
			StartCoroutine(StateSwapper(rubbingTowerl, false, 2f));
			StartCoroutine(StateSwapper(goSetActive, false, 2f));
			StartCoroutine(StateSwapper(this.gameObject.transform.parent.gameObject, false, 3f));

			ShowerScript.currentActveItemID = 5;
			SpaManager.progress[2] = true;
			SpaManager.progress[3] = true;
		}


			
	}


    #endregion

	public static IEnumerator StateSwapper(GameObject go, bool state, float time)
	{

		yield return new WaitForSeconds (time);
		go.SetActive (state);

	}

	public static IEnumerator ComponentStateSwap<T>(T component, bool state, float time) where T : MonoBehaviour
	{
		yield return new WaitForSeconds (time);
		component.enabled = state;
	}

	public static IEnumerator ActiveGameObjectArray(GameObject[] array, int index, float time)
	{
		yield return new WaitForSeconds (time);
		for (int i = 0; i < array.Length; i++) {
			if (array [i]) {
				if (index == i) {
					array [i].SetActive (true);
				} else {
					array [i].SetActive (false);
				}
			}

		}

	}

	/// <summary>
	/// Works like the coroutine overload but at once. Null entries are skipped, and an index
	/// outside the array deactivates every entry.
	/// </summary>
	public static void ActiveGameObjectArray(GameObject[] array, int index)
	{

		for (int i = 0; i < array.Length; i++) {
			if (array [i]) {
				if (index == i) {
					array [i].SetActive (true);
				} else {
					array [i].SetActive (false);
				}
			}

		}

	}

	IEnumerator TimerForHover()
	{
		// When isInProgress is false the deadline is reset here, so in both cases it ends about
		// two seconds after entry.
		if (!isInProgress) {
			myTimer = Time.time + 2;
		}

		while (Time.time <= myTimer) {
			yield return new WaitForSeconds (Time.deltaTime);
		}

			goSetActive.SetActive (true);
			goSetDeActive.SetActive (false);
			isInProgress = false;
		ShowerScript.currentActveItemID = 4;



	}


    #region IPointerExitHandler implementation
	public void OnPointerExit (PointerEventData eventData)
	{
		StopCoroutine ("TimerForHover");
		if (soapFoam) {
			soapFoam.SetActive (false);
		}


		// Completion is checked only on exit, so the final rub counts once the pointer leaves.
		if (hasRubs >= iterations) {
			PurposeComplete ();
		}
	}
    #endregion

	private int BarIndex()
	{
		// The clamp is written back, so extra rubs beyond iterations are not kept.
		hasRubs = Mathf.Clamp (hasRubs, 0, iterations);
		float rubbedShare = (float)hasRubs / iterations;
		int spriteIndex = (int)Mathf.Floor (sprtsBar.Length * rubbedShare);
		// A full share gives Length, one past the end. For example, 4 of 4 rubs with 5 sprites
		// gives 5, which is clamped to 4.
		return Mathf.Clamp (spriteIndex, 0, sprtsBar.Length-1);
	}

	private void PurposeComplete()
	{
		finalGO.SetActive (true);
		this.gameObject.transform.parent.gameObject.SetActive (false);
		AudioHandler.ado.PlayerA (35);
		AudioHandler.ado.AnimateA (0);
		ShowerScript.currentActveItemID = activeNext;
	}
}
