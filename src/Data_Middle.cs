/*
 * Holds the price of the next extra life; InitPrize sets it and Action_Buy reads it.
 */
using UnityEngine;

public class Data_Middle : MonoBehaviour
{
    public static int PrizeLive { get; set; }
}
