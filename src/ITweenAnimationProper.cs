/*
 * Starts an iTween animation on its own GameObject whenever it is enabled, choosing a move, rotate
 * or scale tween from animType with shared time, delay, loop and ease settings. An all-zero
 * fromState means it tweens only toward toState. Any other fromState first applies a From tween,
 * then a To tween. hasPath adds a move along "Path 1" that runs alongside the switch and
 * deactivates the object after time seconds. OnDisable stops every tween on the object and can
 * reset its rotation.
 */
using UnityEngine;


public class ITweenAnimationProper : MonoBehaviour
{	

	public float time; 
	public float delay;

	public AnimationType animType;
	public Vector3 fromState;
	public Vector3 toState;

	public Vector3 positionToSet;

	public iTween.LoopType myLoopType = iTween.LoopType.pingPong;
	public iTween.EaseType myEaseType = iTween.EaseType.linear;
	public bool islocal;
	public bool isPositionToSet;
	public bool isReturnRotation;

	public bool hasPath;



	/// <summary>
	/// Serializable so its colour and sprite pair can be edited in the Inspector.
	/// </summary>
	[System.Serializable]
	public class Bannersss {

		public Color color;
		public Sprite sprite;
	}
	public enum AnimationType
	{
		scale,
		rotate,
		move,
		path

	}

	// Use this for initialization
	void OnEnable () {

        AnimStart();

	}

	void AnimStart()
	{
		if (hasPath) {
			iTween.MoveTo(this.gameObject, iTween.Hash("path", iTweenPath.GetPath("Path 1"), "time", time, 
				"loopType", myLoopType, "easeType", myEaseType, "islocal", islocal, "orienttopath", false));
			// Deactivating after time also fires OnDisable, which stops the path tween.
			StartCoroutine(HoverAndRubbing.StateSwapper(this.gameObject, false, time));
		}

			// AnimationType.path has no case here, so only hasPath produces path motion.
			switch(animType)
			{
			    case AnimationType.move:
				    {
						// sqrMagnitude is zero only when all three components are zero. For
						// example, (0,0,0) gives MoveTo alone, while (0,1,0) gives MoveFrom
						// followed by MoveTo.
						if(fromState.sqrMagnitude == 0){
							iTween.MoveTo(this.gameObject,
							              iTween.Hash( "x", toState.x, "y", toState.y, "z", toState.z, "delay", delay, "time", time, "loopType", myLoopType, 
										  "easeType", myEaseType, "islocal", islocal));
						} else{
							iTween.MoveFrom(this.gameObject,
							                iTween.Hash( "x", fromState.x, "y", fromState.y,"z", fromState.z, "delay", delay, "time", time, "loopType", myLoopType, 
											"easeType", myEaseType, "islocal", islocal));
							iTween.MoveTo(this.gameObject,
						              iTween.Hash( "x", toState.x, "y", toState.y, "z", toState.z, "delay", delay, "time", time, "loopType", myLoopType, 
										  "easeType", myEaseType, "islocal", islocal));
						}
						break;
				    }
				case AnimationType.rotate:
				    {
						if(isPositionToSet)
						{
							// A zero time snaps x and y to positionToSet before the rotation
							// starts; z is not passed.
							iTween.MoveTo(this.gameObject,
							              iTween.Hash("x", positionToSet.x, "y", positionToSet.y, "delay", 0,"time", 0, 
												"loopType", myLoopType, "easeType", myEaseType, "islocal", islocal));
						}
						if(fromState.magnitude == 0){
							// RotateBy treats toState as an amount to rotate by, not a target
							// angle.
							iTween.RotateBy(this.gameObject,
							              iTween.Hash( "x", toState.x, "y", toState.y, "z", toState.z, "delay", delay, "time", time, 
										  	"loopType", myLoopType, "easeType", myEaseType, "islocal", islocal));
						} else{
							iTween.RotateFrom(this.gameObject,
							                iTween.Hash( "x", fromState.x, "y", fromState.y, "z", fromState.z, "delay", delay, "time", time, 
												"loopType", myLoopType, "easeType", myEaseType, "islocal", islocal));
							iTween.RotateTo(this.gameObject,
						              iTween.Hash("x", toState.x, "y", toState.y, "z", toState.z, "delay", delay, "time", time, 
											"loopType", myLoopType, "easeType", myEaseType, "islocal", islocal));
						}
						break;
				    }
				case AnimationType.scale:
				    {
						if(fromState.magnitude == 0){
							// Only x and y are passed, so the z scale is left as it is.
							iTween.ScaleTo(this.gameObject,
							              iTween.Hash("x", toState.x, "y", toState.y, "delay", delay, "time", time, "loopType", myLoopType, 
										  	"easeType", myEaseType));
						} else{
							iTween.ScaleFrom(this.gameObject,
							                iTween.Hash("x", fromState.x, "y", fromState.y, "delay", delay, "time", time, "loopType", myLoopType, 
												"easeType", myEaseType));
							iTween.ScaleTo(this.gameObject,
						              iTween.Hash("x", toState.x, "y", toState.y, "delay", delay, "time", time, "loopType", myLoopType, 
										  	"easeType", myEaseType));
						}

						break;

				    }
			}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnDisable()
	{
		if(isReturnRotation)
		{
			// This resets world rotation to identity, so the next enable starts from zero
			// rotation.
			transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		}
		iTween.Stop(this.gameObject);
	}
}
