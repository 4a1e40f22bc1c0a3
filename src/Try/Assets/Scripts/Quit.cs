/*
 * Clears the carried "Player Score" value, then closes the application.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
    public void DidQuit()
    {
        PlayerPrefs.SetInt("Player Score", 0);
        Application.Quit();
    }
}
