/*
 * Pulses one of eight ore icons whenever Animate receives the name of a matching spawned clone.
 * Animate only raises a static flag. Every frame, Update runs the eight per-ore methods, and each
 * one grows its image while its flag is set, clears the flag at the upper size, then shrinks the
 * image back toward its resting size. Because the flags are static, a call from any script reaches
 * whichever instance runs Update. A new call during the shrink restarts growth from the current
 * size.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class IgnotAnimation : MonoBehaviour
{
    public Image image_Diamond;
    public Image image_Coal;
    public Image image_Copper;
    public Image image_Gold;
    public Image image_Iron;
    public Image image_Ruby;
    public Image image_Sapphire;
    public Image image_Uran;

    /// <summary>
    /// These are static so that the static Animate can set them without an instance reference; each
    /// stays true only while its image is growing.
    /// </summary>
    public static bool isDiamondExtention;
    public static bool isCoalExtention;
    public static bool isCopperExtention;
    public static bool isGoldExtention;
    public static bool isIronExtention;
    public static bool isRubyExtention;
    public static bool isSapphireExtention;
    public static bool isUranExtention;

    static Dictionary<string, int> ad;

	/// <summary>
	/// Steps are per frame and not scaled by Time.deltaTime, so the pulse speed follows the frame
	/// rate and keeps running while Time.timeScale is 0.
	/// </summary>
	void Update ()
    {
        Extention();
	}

    void Extention()
    {
        DiamondExtention();
        CoalExtention();
        CopperExtention();
        GoldExtention();
        IronExtention();
        RubyExtention();
        SapphireExtention();
        UranExtention();
    }

    /// <summary>
    /// Matches the instantiated clone names exactly, such as "Gold 2D(Clone)"; any other name,
    /// including a renamed clone, changes nothing.
    /// </summary>
    public static void Animate(string updatingName)
    {
        switch (updatingName)
        {
            case "Diamond 2D(Clone)": { isDiamondExtention = true; } break;

            case "Coal 2D(Clone)": { isCoalExtention = true; } break;

            case "Copper 2D(Clone)": { isCopperExtention = true; } break;

            case "Gold 2D(Clone)": { isGoldExtention = true; } break;

            case "Iron 2D(Clone)": { isIronExtention = true; } break;

            case "Ruby 2D(Clone)": { isRubyExtention = true; } break;

            case "Sapphire 2D(Clone)": { isSapphireExtention = true; } break;

            case "Uran 2D(Clone)": { isUranExtention = true; } break;
        }
    }
    /// <summary>
    /// Growth adds 0.2 per frame until world-scale x reaches 3, then shrinking subtracts 0.1 per
    /// frame while it exceeds 1. From scale 1 under an unscaled parent, that is about 10 frames up
    /// and 20 frames down. Under a scaled parent, the limits apply to the world scale while the
    /// steps change the local scale.
    /// </summary>
    void DiamondExtention()
    {
        if (isDiamondExtention)
        {
            if (image_Diamond.transform.lossyScale.x < 3)
            {
                image_Diamond.transform.localScale += new Vector3(0.2f, 0.2f, 0);
            }
            else
            {
                isDiamondExtention = false;
            }
        }
        else
        {
            if (image_Diamond.transform.lossyScale.x > 1)
            {
                image_Diamond.transform.localScale -= new Vector3(0.1f, 0.1f, 0);
            }
        }
    }

    /// <summary>
    /// Same cycle as DiamondExtention, for the coal image and flag.
    /// </summary>
    void CoalExtention()
    {
        if (isCoalExtention)
        {
            if (image_Coal.transform.lossyScale.x < 3)
            {
                image_Coal.transform.localScale += new Vector3(0.2f, 0.2f, 0);
            }
            else
            {
                isCoalExtention = false;
            }
        }
        else
        {
            if (image_Coal.transform.lossyScale.x > 1)
            {
                image_Coal.transform.localScale -= new Vector3(0.1f, 0.1f, 0);
            }
        }
    }

    /// <summary>
    /// Same cycle as DiamondExtention, for the copper image and flag.
    /// </summary>
    void CopperExtention()
    {
        if (isCopperExtention)
        {
            if (image_Copper.transform.lossyScale.x < 3)
            {

                image_Copper.transform.localScale += new Vector3(0.2f, 0.2f, 0);
            }
            else
            {
                isCopperExtention = false;
            }
        }
        else
        {
            if (image_Copper.transform.lossyScale.x > 1)
            {
                image_Copper.transform.localScale -= new Vector3(0.1f, 0.1f, 0);
            }
        }
    }

    /// <summary>
    /// Same cycle as DiamondExtention, for the gold image and flag.
    /// </summary>
    void GoldExtention()
    {
        if (isGoldExtention)
        {
            if (image_Gold.transform.lossyScale.x < 3)
            {
                image_Gold.transform.localScale += new Vector3(0.2f, 0.2f, 0);
            }
            else
            {
                isGoldExtention = false;
            }
        }
        else
        {
            if (image_Gold.transform.lossyScale.x > 1)
            {
                image_Gold.transform.localScale -= new Vector3(0.1f, 0.1f, 0);
            }
        }
    }

    /// <summary>
    /// Same cycle as DiamondExtention, for the iron image and flag.
    /// </summary>
    void IronExtention()
    {
        if (isIronExtention)
        {
            if (image_Iron.transform.lossyScale.x < 3)
            {
                image_Iron.transform.localScale += new Vector3(0.2f, 0.2f, 0);
            }
            else
            {
                isIronExtention = false;
            }
        }
        else
        {
            if (image_Iron.transform.lossyScale.x > 1)
            {
                image_Iron.transform.localScale -= new Vector3(0.1f, 0.1f, 0);
            }
        }
    }

    /// <summary>
    /// Same cycle as DiamondExtention, for the ruby image and flag.
    /// </summary>
    void RubyExtention()
    {
        if (isRubyExtention)
        {
            if (image_Ruby.transform.lossyScale.x < 3)
            {
                image_Ruby.transform.localScale += new Vector3(0.2f, 0.2f, 0);
            }
            else
            {
                isRubyExtention = false;
            }
        }
        else
        {
            if (image_Ruby.transform.lossyScale.x > 1)
            {
                image_Ruby.transform.localScale -= new Vector3(0.1f, 0.1f, 0);
            }
        }
    }

    /// <summary>
    /// Same cycle as DiamondExtention, for the sapphire image and flag.
    /// </summary>
    void SapphireExtention()
    {
        if (isSapphireExtention)
        {
            if (image_Sapphire.transform.lossyScale.x < 3)
            {
                image_Sapphire.transform.localScale += new Vector3(0.2f, 0.2f, 0);
            }
            else
            {
                isSapphireExtention = false;
            }
        }
        else
        {
            if (image_Sapphire.transform.lossyScale.x > 1)
            {
                image_Sapphire.transform.localScale -= new Vector3(0.1f, 0.1f, 0);
            }
        }
    }

    /// <summary>
    /// Same cycle as DiamondExtention, for the uran image and flag.
    /// </summary>
    void UranExtention()
    {
        if (isUranExtention)
        {
            if (image_Uran.transform.lossyScale.x < 3)
            {
                image_Uran.transform.localScale += new Vector3(0.2f, 0.2f, 0);
            }
            else
            {
                isUranExtention = false;
            }
        }
        else
        {
            if (image_Uran.transform.lossyScale.x > 1)
            {
                image_Uran.transform.localScale -= new Vector3(0.1f, 0.1f, 0);
            }
        }
    }
}
