/*
 * Spins the object at 15, 30 and 45 degrees per second about x, y and z, independent of frame
 * rate.
 */
using UnityEngine;

public class rolling : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(new Vector3(15, 30, 45) * Time.deltaTime);
    }
}
