using UnityEngine;

public class MoveWithMouse : MonoBehaviour {
	public float comfortZone;
	public float speed;
	private Vector3 downPosition;
	private Vector3 currentPosition;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			downPosition = Input.mousePosition;
		}

		DeltaTracker ();
	}

	void OnMouseDown()
	{
		// Only the object named "BackButin" closes its parent on click.
		if(this.gameObject.name == "BackButin") this.transform.parent.gameObject.SetActive(false);
	}

	private void DeltaTracker()
	{
		// The object moves every frame while the button is held away from the press point.
		if(!Input.GetMouseButton(0) || Input.mousePosition == downPosition || this.gameObject.name == "BackButin")return;
		Debug.Log("Callldfdf");
			// The offset is a fraction of the screen size: 480 px on a 1920-wide screen gives
			// 0.25, times speed per second.
			float offsetX = Input.mousePosition.x - downPosition.x ;
			offsetX /= Screen.width;
			float offsetY = Input.mousePosition.y - downPosition.y;
			offsetY /= Screen.height;
			Vector3 transPos = transform.position;
		    float xnew = transPos.x + (offsetX * speed * Time.deltaTime);		
			float ynew = transPos.y + (offsetY * speed * Time.deltaTime);
			transform.position = new Vector3(xnew, ynew, 90f);
		    // Clamped in local space after the world move, and local z is reset to 0.
		    xnew = Mathf.Clamp(transform.localPosition.x, 0.4f, 3.5f);
     		ynew = Mathf.Clamp(transform.localPosition.y, -5.3f, 0.7f);
			transform.localPosition = new Vector3(xnew, ynew, 0f);
	}


}
