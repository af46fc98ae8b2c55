/*
 * Calls CommonData.Initialization in Awake, ahead of every Start in this scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartInit : MonoBehaviour
{
    void Awake()
    {
        CommonData.Initialization();
    }
}
