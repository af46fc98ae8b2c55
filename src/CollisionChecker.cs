/*
 * Runs on each spawned piece. Its first collision plays the orb sound and marks it landed. After
 * that, every frame it may raise the camera, the spawn point and the held piece. Its first contact
 * with a same-named object adds to the matching Data score, plays the click, grays both pieces and
 * sets Data.Updating and Data.UpdatingName, which Data.Update consumes.
 */
using UnityEngine;

public class CollisionChecker : MonoBehaviour
{
    // 音效們
    private AudioSource orbSound, clickSound;
    // 欲被偏移的物件
    private GameObject shiftingObject;
    // 是否已與同名者碰撞之旗標
    public bool isCollideWithEqual;
    // 新顏色
    Color newColor = new Color(0.6f, 0.6f, 0.6f);
    // 判斷初次生成的旗標
    private bool isFirstTime = true;

    // 取得是否為初次生成
    public bool GetIsFirstTime()
    {
        // CheckHeight uses this to ignore pieces that have not landed.
        return isFirstTime;
    }

    // Use this for initialization
    void Start()
    {
        _Init();
    }

    // Update is called once per frame
    void Update()
    {
        // 若非初次生成
        if (!isFirstTime)
        {
            // A landed piece within 1.52 of RectangleGenerator.generateY lifts everything 0.025
            // per frame until the gap is reached; a gap of 1.50 becomes 1.525 after one step and
            // stops.
            _ShiftIfNeed();
        }
    }

    // 進入碰撞區域時之動作
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // _LandOnce comes first, so any collision, matching or not, marks the piece landed.
        _LandOnce();
        _CheckEqualCollision(collision);
    }

    // 初始化
    private void _Init()
    {

        // 音效初始化
        orbSound = GameObject.FindGameObjectWithTag("Orb Sound").GetComponent<AudioSource>();
        orbSound.volume = 0.5f;
        clickSound = GameObject.FindGameObjectWithTag("Click Sound").GetComponent<AudioSource>();
        shiftingObject = GameObject.FindGameObjectWithTag("MainCamera");
    }

    // 僅執行一次
    private void _LandOnce()
    {

        // 若非初次
        if (!isFirstTime)
        {
            // 則結束
            return;
        }


        orbSound.Play();

        // 不再是初次
        isFirstTime = false;
    }

    // 實際操作（每次碰撞檢查）
    private void _CheckEqualCollision(Collision2D collision)
    {
        // 若尚未與同名者碰撞，且碰撞對象與自己同名，則……
        if (!isCollideWithEqual && gameObject.name.Equals(collision.collider.name))
        {
            // 旗標舉起
            isCollideWithEqual = true;

            // 資料加一
            switch (gameObject.name)
            {
                // The names carry Unity's "(Clone)" suffix; an unmatched name still grays and
                // clicks but scores nothing.
                case "Diamond 2D(Clone)":
                    Data.Score_Diamonds++;
                    break;
                case "Coal 2D(Clone)":
                    Data.Score_Coals++;
                    break;
                case "Copper 2D(Clone)":
                    Data.Score_Coppers++;
                    break;
                case "Gold 2D(Clone)":
                    Data.Score_Golds++;
                    break;
                case "Iron 2D(Clone)":
                    Data.Score_Irons++;
                    break;
                case "Ruby 2D(Clone)":
                    Data.Score_Rubyes++;
                    break;
                case "Sapphire 2D(Clone)":
                    Data.Score_Sapphires++;
                    break;
                case "Uran 2D(Clone)":
                    Data.Score_Urans++;
                    break;
            }

            
            clickSound.Play();

            // 該 Prefab 進行變色
            gameObject.GetComponent<Renderer>().material.color = newColor;

            // 對方進行變色
            collision.gameObject.GetComponent<Renderer>().material.color = newColor;

            // 通知 Data.cs 於 Update 中刷新
            Data.Updating = true;
            // Data.Update clears these once per frame, so several matches in one frame pass only
            // the last name to IgnotAnimation.
            Data.UpdatingName = gameObject.name;
        }
    }

    // 若需偏移之（實際操作）
    private void _ShiftIfNeed()
    {
        // 若生成點與該物件之高度差小於 1.52，則執行偏移，即……
        if (RectangleGenerator.generateY - gameObject.transform.position.y < 1.52)
        {
            // 動到相機位置，務使相機偏移
            shiftingObject.transform.position += new Vector3(0, 0.025f, 0);

            // 生成點亦往上推
            RectangleGenerator.generateY += 0.025f;

            // 若堆疊物件存在
            if (RectangleGenerator.materialModel)
            {
                // This moves materialModel by the same 0.025 along its own local axes, which is
                // Translate's default.
                RectangleGenerator.materialModel.transform.Translate(new Vector3(0, 0.025f, 0));
            }
        }
    }
}
