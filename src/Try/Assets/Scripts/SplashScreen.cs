/*
 * Starts an asynchronous scene load, relabels the object named "Button" to "Loading", and shows a
 * progress slider until the load finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour
{
    public GameObject LevelLoader;
    public Slider slider;

    public void LoadLevel(int levelindex)
    {
        StartCoroutine(LoadScreen(levelindex));
        GameObject label = GameObject.Find("Button");
        label.GetComponentInChildren<Text>().text = "Loading";
    }

    IEnumerator LoadScreen (int levelindex)

    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(levelindex);

        while (!operation.isDone)
        {
            // Unity's load progress stops at 0.9 until the scene activates, so dividing rescales
            // it to fill the slider; 0.45 becomes 0.5.
            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            LevelLoader.SetActive(true);
            slider.value = progress;
            yield return null;
        }

    }
}
