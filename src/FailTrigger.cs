/*
 * Reports one lost life when this object first touches the object named "Floor". Once off-screen,
 * it marks itself invisible for CheckLose and may destroy itself.
 */
using UnityEngine;

public class FailTrigger : MonoBehaviour
{
    public GameObject center;
    private bool isFailed;
    public bool isInvisible;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name != "Floor") return;

        if (isFailed) return;

        isFailed = true;
        LivesController.IsFailed = true;
    }

    void OnBecameInvisible()
    {
        isInvisible = true;

        var allCollidedObjects = Physics2D.OverlapCircleAll(new Vector2(center.transform.position.x, center.transform.position.y), 0.71f);
        // The object is destroyed only when fewer than six colliders overlap the circle around
        // center.
        if (allCollidedObjects.Length < 6)
        {
            Destroy(gameObject);
        }
    }
}
