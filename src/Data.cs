/*
 * Holds the round's shared static state: ore scores, current and maximum height, and a refresh
 * request. CollisionChecker sets Updating and UpdatingName, and the next Update here runs
 * IgnotAnimation for that name and rewrites both sets of score labels. The max-height label is
 * rewritten every frame. Start plays the music found under the "PlumbersRag" tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Data : MonoBehaviour
{
    public static AudioSource gameSound;
    public Text text_Diamonds, text_Coals, text_Copper, text_Gold, text_Iron, text_Ruby, text_Sapphire, text_Uran;
    public Text text_Diamonds2, text_Coals2, text_Copper2, text_Gold2, text_Iron2, text_Ruby2, text_Sapphire2, text_Uran2;
    public Text text_Height2;

    /// <summary>
    /// The scores are floats but only ever grow by ++; they are shown through an (int) cast.
    /// </summary>
    public static float Score_Diamonds {get; set;}
    public static float Score_Coals {get; set;}
    public static float Score_Coppers {get; set;}
    public static float Score_Golds {get; set;}
    public static float Score_Irons {get; set;}
    public static float Score_Rubyes {get; set;}
    public static float Score_Sapphires {get; set;}
    public static float Score_Urans {get; set;}
    
    /// <summary>
    /// CheckHeight writes this value; it is 0 until any piece has landed.
    /// </summary>
    public static float Height { get; set; }
    public static float MaxHeight { get; set; }

    public static bool Updating { get; set; }
    public static string UpdatingName { get; set; }

    /// <summary>
    /// The scores and MaxHeight reset here for each round; Height and Updating keep their values.
    /// </summary>
    void Awake()
    {
        // 分數初始化為零
        Score_Diamonds = 0;
        Score_Coals = 0;
        Score_Coppers = 0;
        Score_Golds = 0;
        Score_Irons = 0;
        Score_Rubyes = 0;
        Score_Sapphires = 0;
        Score_Urans = 0;

        MaxHeight = 0;
    }

    void Start()
    {
        gameSound = GameObject.FindGameObjectWithTag("PlumbersRag").GetComponent<AudioSource>();
        gameSound.Play();
    }

    void Update()
    {
        // MaxHeight only grows during a round; Awake resets it for the next one.
        if (MaxHeight < Height)
        {
            MaxHeight = Height;
        }

        if (Updating)
        {
            // The flag is cleared first, so any number of matches since the last frame cause
            // exactly one animation and label refresh.
            Updating = false;

            IgnotAnimation.Animate(UpdatingName);
            // The name is emptied so that a stale name cannot be animated again on a later
            // request.
            UpdatingName = string.Empty;

            // 刷新個分數數值
            text_Diamonds.text = "" + (int)Score_Diamonds;
            text_Coals.text = "" + (int)Score_Coals;
            text_Copper.text = "" + (int)Score_Coppers;
            text_Gold.text = "" + (int)Score_Golds;
            text_Iron.text = "" + (int)Score_Irons;
            text_Ruby.text = "" + (int)Score_Rubyes;
            text_Sapphire.text = "" + (int)Score_Sapphires;
            text_Uran.text = "" + (int)Score_Urans;

            // 刷新個分數數值
            text_Diamonds2.text = "" + (int)Score_Diamonds;
            text_Coals2.text = "" + (int)Score_Coals;
            text_Copper2.text = "" + (int)Score_Coppers;
            text_Gold2.text = "" + (int)Score_Golds;
            text_Iron2.text = "" + (int)Score_Irons;
            text_Ruby2.text = "" + (int)Score_Rubyes;
            text_Sapphire2.text = "" + (int)Score_Sapphires;
            text_Uran2.text = "" + (int)Score_Urans;
        }

        // 刷新最高高度數值
        text_Height2.text = "" + MaxHeight;
    }
}
