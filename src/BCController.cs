/*
 * Plays the AudioSource tagged "Click Sound", which is looked up in Start, on this object's first
 * 2D collision only; isSoundPlayed keeps every later collision silent.
 */
using UnityEngine;

public class BCController : MonoBehaviour
{
    public AudioSource orbSound;
    public GameObject bc;

    private bool isSoundPlayed;

    void Start()
    {
        orbSound = GameObject.FindGameObjectWithTag("Click Sound").GetComponent<AudioSource>();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (!isSoundPlayed)
        {
            isSoundPlayed = true;

            orbSound.Play();
        }
    }
}
