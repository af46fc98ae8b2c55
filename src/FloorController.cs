/*
 * Marks the floor invisible once no camera renders it; RectangleGenerator.CheckLose waits for this
 * flag before it checks anything else.
 */
using UnityEngine;

public class FloorController : MonoBehaviour
{
    public bool isInvisible;

    void OnBecameInvisible()
    {
        isInvisible = true;
    }
}
