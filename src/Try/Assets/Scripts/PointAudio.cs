/*
 * Plays the assigned clip through this object's audio source whenever any collider enters its
 * trigger.
 */
using UnityEngine;

public class PointAudio : MonoBehaviour
{
    public AudioSource points;
    public AudioClip myclip;
    void Start()
    {
        points = GetComponent<AudioSource>();
        points.clip = myclip;
    }

    void OnTriggerEnter(Collider other)
    {
        points.Play();
    }

}
