/*
 * Keeps the camera at the offset from the player measured at start, and starts this object's
 * ambient audio.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class offset : MonoBehaviour
{
    public GameObject player;
    public static bool soundon = false;
    Vector3 offsetval;
    public AudioSource ambience;
    void Start()
    {
        offsetval = transform.position - player.transform.position;
        ambience = GetComponent<AudioSource>();
        ambience.Play();
    }

    void LateUpdate()
    {
        transform.position = player.transform.position + offsetval;

    }
}
