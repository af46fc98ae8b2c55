/*
 * Every 0.1 seconds, finds the highest landed piece tagged "Material Prefab", stores its top in
 * Data.Height, raises and saves CommonData's record when it is beaten, and shows the height.
 * Pieces still falling are skipped, because CollisionChecker reports them as first-time until
 * their first collision.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckHeight : MonoBehaviour
{
    // 字
    public Text textHeight;

    // Use this for initialization
    void Start()
    {
        // The method name string must match _Check exactly; the first call happens at once.
        InvokeRepeating("_Check", 0, 0.1f);
    }

    private void _Check()
    {
        GameObject[] materials = GameObject.FindGameObjectsWithTag("Material Prefab");

        // 若無任何 Prefab 則結束
        if (materials.Length == 0)
        {
            // With no pieces, Data.Height and the label keep their previous values rather than
            // dropping to zero.
            return;
        }

        // 先將高度歸零
        Data.Height = 0;

        // The top is y + 4.49, so y = 2.0 gives 6.49, which is rounded to 6.5.
        foreach (GameObject material in materials)
        {
            // 若該 Prefab 不是初次生成
            if (!material.GetComponent<CollisionChecker>().GetIsFirstTime())
            {
                // 若當前高度小於該 Prefab 之高度
                if (Data.Height < material.transform.position.y + 4.49f)
                {
                    // 則當前高度等於該 Prefab 之高度（取到小數點以後一位數）
                    Data.Height = (float)System.Math.Round(material.transform.position.y + 4.49f, 1);
                }
            }
        }

        // 若紀錄高度小於當前高度，則更新並儲存紀錄高度
        if (CommonData.RecordHeight < Data.Height)
        {
            CommonData.RecordHeight = Data.Height;
            CommonData.SaveRecordHeight();
        }

        // 將高度值顯示出來（即使為零亦得顯示）
        textHeight.text = "" + Data.Height;
    }
}
