using UnityEngine;
using UnityEngine.UI;

public class RoomButtonClick : MonoBehaviour {

    // 버튼 참조
    private Button MyButton;

    /// <summary>
    /// Start runs once. If this object has no Button, no listener is added and clicks do nothing
    /// here.
    /// </summary>
    void Start()
    {
        // 버튼 참조 가져오기
        MyButton = transform.GetComponent<Button>();

        // 버튼이 있는 경우
        if (MyButton)
        {
            // 버튼 함수 등록
            // 람다 함수로 버튼 함수 만들기
            MyButton.onClick.AddListener(() =>
            {
                // onclick에 람다 표현식으로 함수 만들기
                MyFunction();

                // Both handlers run from one listener, in this order. Grouping them in a lambda
                // means a single AddListener call covers both.
                MyOtherFunction();
            } );

            // AddListener는 함수를 한개만 넣을 수 있다.
        }
    }

    /* -------------------------------------------------------
     * 버튼을 구성하는 방법
     * 
     * 1. editor의 button OnClick()에 함수 추가한 뒤 setting 구성
     * 2. (추천) 스크립트에서 addListener로 바로 추가하기
     * ----------------------------------------------------- */
    public void OnPointerClick()
    {
        print("Click");
    }

    // 하나의 버튼 함수
    private void MyFunction()
    {

    }

    // 다른 버튼 함수
    private void MyOtherFunction()
    {
    }
}
