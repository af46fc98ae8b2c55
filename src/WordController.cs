/*
 * Plays the "Orb Sound" AudioSource on this object's first 2D collision only; an object named "R2"
 * also activates bc on every collision.
 */
using UnityEngine;

public class WordController : MonoBehaviour
{
    public AudioSource orbSound;
    public GameObject bc;

    private bool isSoundPlayed;

    void Start()
    {
        orbSound = GameObject.FindGameObjectWithTag("Orb Sound").GetComponent<AudioSource>();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (!isSoundPlayed)
        {
            isSoundPlayed = true;

            orbSound.Play();
        }

        if (name == "R2")
        {
            bc.SetActive(true);
        }
    }
}
