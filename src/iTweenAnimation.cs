/*
 * Runs one tween or fade on its own GameObject, picked by animType when the object starts, with
 * the public fields set in the inspector as its settings. Start marks started and switches on the
 * enum. OnDisable stops every iTween on the object and can reset its rotation. OnEnable reruns
 * Start only after the first Start, so each later re-enable replays the chosen animation.
 */
using UnityEngine;
using UnityEngine.UI;
public class iTweenAnimation : MonoBehaviour {

    public enum AnimationType
    {
        scaling,
        rotation,
        pingpong,
        FromTo,
        rotationCustom,
        fadeOut,
        fadeIn,
        MoveTo
    }

    /// <summary>
    /// Duration in seconds for FromTo with a direction, rotationCustom, fadeOut and fadeIn; the
    /// other cases use fixed times.
    /// </summary>
    public float animationTime = 0.5f;
    public iTween.EaseType myType = iTween.EaseType.linear;
    /// <summary>
    /// Read only by FromTo with a direction and by rotationCustom.
    /// </summary>
    public iTween.LoopType myLoopType = iTween.LoopType.pingPong;
    public AnimationType animType = AnimationType.rotation;

    /// <summary>
    /// Lower (x) and upper (y) bounds of the random uniform scale.
    /// </summary>
    public Vector2 scaling;
    public Vector3 forLinearMovement;
    public Vector3 moveFromPoint;
    public Vector3 rotationFrom;
    public Vector3 rotationTo;

    public bool returnRotation;
    /// <summary>
    /// Stays false until the first Start, because Unity calls OnEnable before that Start.
    /// </summary>
    bool started;

    void Start()
    {
        started = true;
        switch (animType)
        {
            // 회전
            case AnimationType.rotation:
                // iTween counts RotateBy amounts in full turns, so this spins once around z every
                // 22 seconds and repeats.
                iTween.RotateBy(this.gameObject, iTween.Hash("z", 1, "easeType", myType, "loopType", "loop", "delay", 0, "time", 22));
                break;

            // 크기
            case AnimationType.scaling:
                // Float Random.Range includes both bounds. For example, (0.9, 1.1) might give 1.0,
                // which is used for both x and y so the aspect ratio holds; each Start draws a new
                // value.
                float random = UnityEngine.Random.Range(scaling.x, scaling.y);
                iTween.ScaleTo(this.gameObject, iTween.Hash("x", random, "y", random, "easeType", myType, "loopType"
            , iTween.LoopType.pingPong, "delay", 0, "time",0.7));
                break;

            // 핑퐁
            case AnimationType.pingpong:
                // 방향을 넣어주지 않을 경우 
                if (forLinearMovement.magnitude == 0)
                {
                    // With a zero direction, the object moves to y 1.8 and back every 0.5 seconds.
                    iTween.MoveTo(this.gameObject, iTween.Hash("y", 1.8f, "easeType", myType, "loopType"
                        , iTween.LoopType.pingPong, "delay", 0, "time", 0.5));
                }
                // 방향을 넣어줄 경우
                else
                {
                    // Only x and y of forLinearMovement are used; z is left unchanged.
                    iTween.MoveTo(this.gameObject, iTween.Hash("x", forLinearMovement.x, "y", forLinearMovement.y, "easeType", myType, "loopType"
                    , iTween.LoopType.pingPong, "delay", 0, "time", 0.5));
                }
                break;

            // 부드러운 이동
            case AnimationType.FromTo:
                // 방향을 넣어주지 않을 경우 
                if (forLinearMovement.magnitude == 0)
                {
                    // Same fallback as pingpong, which ignores myLoopType and animationTime.
                    iTween.MoveTo(this.gameObject, iTween.Hash("y", 1.8f, "easeType", myType, "loopType"
                        , iTween.LoopType.pingPong, "delay", 0, "time", 0.5));
                }
                else
                {
                    iTween.MoveFrom(this.gameObject, iTween.Hash("x", moveFromPoint.x, "y", moveFromPoint.y, "easeType", myType, "loopType"
                    , myLoopType, "delay", 0, "time", animationTime));

                    iTween.MoveTo(this.gameObject, iTween.Hash("x", forLinearMovement.x, "y", forLinearMovement.y, "easeType", myType, "loopType"
                    , myLoopType, "delay", 0, "time", animationTime));
                }
                break;

            // 로테이션 일정 위치로 이동
            case AnimationType.rotationCustom:
                iTween.RotateFrom(this.gameObject, iTween.Hash("x", rotationFrom.x, "y", rotationFrom.y, "z", rotationFrom.z
                    , "easeType", myType, "loopType", myLoopType, "delay", 0, "time", animationTime));

                iTween.RotateTo(this.gameObject, iTween.Hash("x", rotationTo.x, "y", rotationTo.y, "z", rotationTo.z
                    , "easeType", myType, "loopType", myLoopType, "delay", 0, "time", animationTime));
                break;

            // 사라짐
            case AnimationType.fadeOut:
                Image fady = GetComponent<Image>();
                // CrossFadeAlpha changes the CanvasRenderer alpha, not Image.color. Passing false
                // uses scaled time, so a timeScale of 0 pauses the fade.
                fady.CrossFadeAlpha(0, animationTime, false);
                break;

            // 나타람 이미지
            // 이미지 컴퍼넌란의 투명도 체크
            case AnimationType.fadeIn:
                Image fadyy = GetComponent<Image>();
                // The renderer alpha is zeroed before the color is forced to opaque white, so the
                // image starts invisible and only the renderer alpha rises to 1.
                fadyy.canvasRenderer.SetAlpha(0.0f);
                fadyy.color = new Color(1, 1, 1, 1);
                fadyy.CrossFadeAlpha(1, animationTime, false);
                break;

            // 순차적으로 종이째 나타나기
            case AnimationType.MoveTo:
                // Fixed target (0.55, 2.37), played once after a 1.5-second delay, ignoring the
                // inspector fields.
                iTween.MoveTo(this.gameObject, iTween.Hash("x", 0.55f, "y", 2.37f, "delay", 1.5f, "loopType", iTween.LoopType.none, "time", 1.5f, "easeType", iTween.EaseType.linear));
                break;
        }
    }



    void Update()
    {

    }

    void OnDisable()
    {
        if (returnRotation)
        {
            // Resets to zero Euler angles, so a re-enable starts from upright rather than
            // mid-rotation.
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        // Stopping here keeps old tweens from running alongside the ones OnEnable starts again.
        iTween.Stop(this.gameObject);
    }
    void OnEnable()
    {
        // Restarts the chosen animation on every later enable, pairing with the Stop in OnDisable;
        // Unity calls Start itself after the first.
        if (started)
            Start();
    }

}
