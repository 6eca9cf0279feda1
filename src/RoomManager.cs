using UnityEngine;
using UnityEngine.UI;

public class RoomManager : MonoBehaviour {

    public Transform LampCoverLeft;     // 왼쪽 커버 위치
    public Transform LampCOverRight;    // 오른쪽 커버 위치
    public Transform curtains;
    public Transform carpet;
    public Transform wall;
    public Transform hanging;

    public GameObject particleEE;           // 화면 터치 이펙트
    public GameObject[] Menu;               // [0] 커튼 [1] 카펫 [2] 벽지 [3] 카펫 [4] 조명
    public GameObject lvlComplete;          // 레벨 컴플리트 오브젝트
    /// <summary>
    /// Static, so every RoomManager and any other reader share one array. Each Start replaces it
    /// with a new all-false array.
    /// </summary>
    public static bool[] progress;          // 진행상황을 체크한다 5개 오브젝트

    void Start()
    {
        progress = new bool[5];    // progreess 배열 생성

        // Only the first category menu starts visible.
        ActiveManagerCat(0);

    }

    /// <summary>
    /// Any false entry returns early. Once every entry is true, the complete screen is set active
    /// on each frame after that.
    /// </summary>
    void Update()
    {
        // 모든 진행 상황이 true로 변할 때 마다
        foreach (bool ii in progress)
        {
            // progress의 진행상황이 체크 안되어 있으면
            if (ii == false)
            {
                // 함수 나가기
                return;
            }
        }
        
        lvlComplete.SetActive(true);
    }

    // 램프 컨트롤 부분
    public void SetSprite(Sprite sprt)
    {
        // 효과음 넣기
        AudioHandler.ado.PlayerA(8);
        // 진행상황 true
        progress[4] = true;

        // 좌측 램프에 image 컴퍼넌트를 가져와
        Image img = LampCoverLeft.GetComponent<Image>();
        // img컴퍼넌트가 null이 아니면
        if (img)
        {
            // 이미지 스프라이트를 선택한 스프라이트로 교체해
            img.sprite = sprt;
        }
        // 터치 이펙트 생성
        Instantiate(particleEE, LampCoverLeft.position, Quaternion.identity);


        // The right lamp gets the same sprite as the left, plus its own touch effect at its
        // position.
        Image img2 = LampCOverRight.GetComponent<Image>();
        if (img2)
        {
            img2.sprite = sprt;
        }
        Instantiate(particleEE, LampCOverRight.position, Quaternion.identity);

    }

    // 커튼 컨트롤 부분
    public void SetCurtain(Sprite sprt)
    {
        AudioHandler.ado.PlayerA(6);
        // Set before the Image check, so a pick counts even without an Image. Repeat picks leave
        // it true.
        progress[0] = true;
        Image img = curtains.GetComponent<Image>();
        if (img)
        {
            img.sprite = sprt;
        }

    }

    // 카펫 컨트롤 부분
    public void SetCarpet(Sprite sprt)
    {
        AudioHandler.ado.PlayerA(6);
        progress[1] = true;
        Image img = carpet.GetComponent<Image>();
        if (img)
        {
            img.sprite = sprt;
        }
    }

    // 벽지 컨트롤 부분
    public void SetWall(Sprite sprt)
    {
        AudioHandler.ado.PlayerA(6);
        progress[2] = true;
        Image img = wall.GetComponent<Image>();
        if (img)
        {
            img.sprite = sprt;
        }
    }

    // 걸개 컨트롤 부분
    public void SetHanging(Sprite sprt)
    {
        AudioHandler.ado.PlayerA(6);
        progress[3] = true;
        Image img = hanging.GetComponent<Image>();
        if (img)
        {
            img.sprite = sprt;
        }
    }

    /// <summary>
    /// Shows only Menu[ii] and hides every other menu. An ii outside 0 to Length-1 hides them all.
    /// </summary>
    public void ActiveManagerCat(int ii)
    {
        for(int i = 0; i <= Menu.Length - 1; i++)
        {
            // 다른 ui창 false
            if(i != ii)
            {
                Menu[i].SetActive(false);
            }
            // 선택 된 ui창 true
            else if (i == ii)
            {
                Menu[i].SetActive(true);
            }
        }
    }


}
