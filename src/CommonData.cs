/*
 * Holds the game's persistent progress as static properties (current score, lives, a best height,
 * ten record counters and a tutorial flag) and mirrors each one to a PlayerPrefs key through
 * PlayerPrefsHelper. Initialization reads every value from storage. When a key is absent, the
 * helper throws PlayerPrefsException, and the catch writes a default (3 for lives, 0 for
 * everything else), so the key exists from then on. Callers change a property and then call its
 * Save method, because nothing is written automatically. The Load and Save methods for one value
 * must use the same key string.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but keeps all state in static members, so the values are shared
/// process-wide and outlive scene loads without any instance existing.
/// </summary>
public class CommonData : MonoBehaviour {

    public static int Score { get; set; }

    public static int LivesCount { get; set; }

    /// <summary>
    /// The only float value here; it is read and written through the float branches of
    /// PlayerPrefsHelper.
    /// </summary>
    public static float RecordHeight { get; set; }

    public static int RecordScore {get; set;}

    public static int RecordTime {get; set;}

    public static int RecordDiamonds { get; set; }

    public static int RecordCoals { get; set; }

    public static int RecordCoppers { get; set; }

    public static int RecordGolds { get; set; }

    public static int RecordIron { get; set; }

    public static int RecordRuby { get; set; }

    public static int RecordSapphire { get; set; }

    public static int RecordUran { get; set; }
    
    /// <summary>
    /// Used as a 0/1 flag. It stays 0 until UserActions finishes the last tutorial screen, which
    /// sets it to 1 and saves it.
    /// </summary>
    public static int IsTutorialShowed { get; set; }
   

    /// <summary>
    /// Until this runs, every property holds 0 rather than its stored value.
    /// </summary>
    public static void Initialization()
    {
        LoadScore();
        LoadLivesCount();
        LoadRecords();
        LoadRecordHeight();
        LoadTutorialShowed();
    }

    public static void LoadRecordHeight()
    {
        try
        {
            // RecordHeight.GetType() yields System.Single whatever the current value is, so it
            // only tells the helper to read a float, and the boxed result is unboxed back to
            // float.
            RecordHeight = (float)PlayerPrefsHelper.Load("Record Height", RecordHeight.GetType());
        }
        catch (PlayerPrefsException)
        {
            // Save returns the value it stored, so this both writes 0f under the key and sets the
            // property to 0. The f suffix matters, because a plain 0 would be stored as an int and
            // the unboxing cast to float would throw.
            RecordHeight = (float)PlayerPrefsHelper.Save("Record Height", 0f);
        }
    }


    public static void SaveRecordHeight()
    {
        // Reassigning the property leaves its value unchanged; the real effect is the PlayerPrefs
        // write and flush inside Save.
        RecordHeight = (float)PlayerPrefsHelper.Save("Record Height", RecordHeight);
    }

    public static void LoadTutorialShowed()
    {
        try
        {
            IsTutorialShowed = (int)PlayerPrefsHelper.Load("Is Tutorial Showed", IsTutorialShowed.GetType());
        }
        catch (PlayerPrefsException)
        {
            IsTutorialShowed = (int)PlayerPrefsHelper.Save("Is Tutorial Showed", 0);
        }
    }


    public static void SaveTutorialShowed()
    {
        IsTutorialShowed = (int)PlayerPrefsHelper.Save("Is Tutorial Showed", IsTutorialShowed);
    }

    public static void LoadScore()
    {
        try
        {
            Score = (int)PlayerPrefsHelper.Load("Score", Score.GetType());
        }
        catch (PlayerPrefsException)
        {
            Score = (int)PlayerPrefsHelper.Save ("Score", 0);
        }
    }

    /// <summary>
    /// Записывает Score в реестр
    /// </summary>
    public static void SaveScore()
    {
        Score = (int)PlayerPrefsHelper.Save ("Score", Score);
    }
	
	public static void LoadLivesCount()
	{
		try
		{
			LivesCount = (int)PlayerPrefsHelper.Load("Lives Count", LivesCount.GetType());
		}
		catch (PlayerPrefsException)
		{
            // When the key is missing the player gets 3 lives, the only nonzero default in this
            // class, and that value is written at once.
            LivesCount = (int)PlayerPrefsHelper.Save("Lives Count", 3);
		}
	}
	
	/// <summary>
	/// Записывает Lives Count в реестр
	/// </summary>
	public static void SaveLivesCount()
	{
        LivesCount = (int)PlayerPrefsHelper.Save("Lives Count", LivesCount);
	}


    /// <summary>
    /// Загружает все рекорды из реестра
    /// </summary>
    public static void LoadRecords()
    {
        // Each record is loaded in its own try block, so a missing key resets only that record.
        // For example, if only Record Ruby is absent, the other nine keep their stored values and
        // Ruby is written as 0.
        try
        {
            RecordScore = (int)PlayerPrefsHelper.Load("Record Score", RecordScore.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordScore = (int)PlayerPrefsHelper.Save("Record Score", 0);
        }

        try
        {
            RecordTime = (int)PlayerPrefsHelper.Load("Record Time", RecordTime.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordTime = (int)PlayerPrefsHelper.Save("Record Time", 0);
        }

        try
        {
            RecordDiamonds = (int)PlayerPrefsHelper.Load("Record Diamonds", RecordDiamonds.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordDiamonds = (int)PlayerPrefsHelper.Save("Record Diamonds", 0);
        }

        try
        {
            RecordCoals = (int)PlayerPrefsHelper.Load("Record Coals", RecordCoals.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordCoals = (int)PlayerPrefsHelper.Save("Record Coals", 0);
        }

        try
        {
            RecordCoppers = (int)PlayerPrefsHelper.Load("Record Coppers", RecordCoppers.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordCoppers = (int)PlayerPrefsHelper.Save("Record Coppers", 0);
        }

        try
        {
            RecordGolds = (int)PlayerPrefsHelper.Load("Record Golds", RecordGolds.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordGolds = (int)PlayerPrefsHelper.Save("Record Golds", 0);
        }

        try
        {
            RecordIron = (int)PlayerPrefsHelper.Load("Record Iron", RecordIron.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordIron = (int)PlayerPrefsHelper.Save("Record Iron", 0);
        }

        try
        {
            RecordRuby = (int)PlayerPrefsHelper.Load("Record Ruby", RecordRuby.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordRuby = (int)PlayerPrefsHelper.Save("Record Ruby", 0);
        }

        try
        {
            RecordSapphire = (int)PlayerPrefsHelper.Load("Record Sapphire", RecordSapphire.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordSapphire = (int)PlayerPrefsHelper.Save("Record Sapphire", 0);
        }

        try
        {
            RecordUran = (int)PlayerPrefsHelper.Load("Record Uran", RecordUran.GetType());
        }
        catch (PlayerPrefsException)
        {
            RecordUran = (int)PlayerPrefsHelper.Save("Record Uran", 0);
        }
    }

    /// <summary>
    /// Записывает Record Uran в реестр
    /// </summary>
    public static void SaveRecordUran()
    {
        // Each record has its own Save method that writes only its key, and every call flushes
        // PlayerPrefs to disk, so saving several records costs one flush apiece.
        RecordUran = (int)PlayerPrefsHelper.Save("Record Uran", RecordUran);
    }

    /// <summary>
    /// Записывает Record Sapphire в реестр
    /// </summary>
    public static void SaveRecordSapphire()
    {
        RecordSapphire = (int)PlayerPrefsHelper.Save("Record Sapphire", RecordSapphire);
    }

    /// <summary>
    /// Записывает Record Ruby в реестр
    /// </summary>
    public static void SaveRecordRuby()
    {
        RecordRuby = (int)PlayerPrefsHelper.Save("Record Ruby", RecordRuby);
    }

    /// <summary>
    /// Записывает Record Iron в реестр
    /// </summary>
    public static void SaveRecordIron()
    {
        RecordIron = (int)PlayerPrefsHelper.Save("Record Iron", RecordIron);
    }

    /// <summary>
    /// Записывает Record Golds в реестр
    /// </summary>
    public static void SaveRecordGolds()
    {
        RecordGolds = (int)PlayerPrefsHelper.Save("Record Golds", RecordGolds);
    }

    /// <summary>
    /// Записывает Record Coppers в реестр
    /// </summary>
    public static void SaveRecordCoppers()
    {
        RecordCoppers = (int)PlayerPrefsHelper.Save("Record Coppers", RecordCoppers);
    }

    /// <summary>
    /// Записывает Record Coals в реестр
    /// </summary>
    public static void SaveRecordCoals()
    {
        RecordCoals = (int)PlayerPrefsHelper.Save("Record Coals", RecordCoals);
    }

    /// <summary>
    /// Записывает Diamonds в реестр
    /// </summary>
    public static void SaveRecordDiamonds()
    {
        RecordDiamonds = (int)PlayerPrefsHelper.Save("Record Diamonds", RecordDiamonds);
    }

    /// <summary>
    /// Записывает Time Record в реестр
    /// </summary>
    public static void SaveRecordTime()
    {
        RecordTime = (int)PlayerPrefsHelper.Save("Record Time", RecordTime);
    }


    /// <summary>
    /// Записывает Score Record в реестр
    /// </summary>
    public static void SaveRecordScore()
    {
        RecordScore = (int)PlayerPrefsHelper.Save("Record Score", RecordScore);
    }
}
