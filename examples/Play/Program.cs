// Plays the Unity engine's part (README.md): builds each scene in code, runs a frame for each line typed.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Set only in scene 0; the button lines and the frame print test it for null.
GameObject menu = null;
Transform pickUp = null;
// Application.Quit raises this event, so quitting ends the process.
Application.quitting += () => Environment.Exit(0);
Load(0);
for (string line; (line = Console.ReadLine()) != null;)
{
    // Two parts at most, so "touch Pick-up (3)" keeps the name whole; one word feeds both axes, so
    // "0.5" sets each to 0.5, and a failed parse gives 0.
    string[] words = line.Split(' ', 2);
    float.TryParse(words[0], out Input.horizontal);
    float.TryParse(words[^1], out Input.vertical);
    // True only for the exact line "click", and only for this frame.
    Input.mouseDown = line == "click";
    // Order follows Unity's frame: fixed step and triggers, then Update, coroutines and
    // LateUpdate.
    Send("FixedUpdate");
    if (words[0] == "touch" && GameObject.Find(words[^1]) is GameObject other)
        GameObject.Find("Player")?.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    Send("Update");
    // Steps each coroutine once and drops the ones that have finished.
    MonoBehaviour.routines.RemoveAll(routine => !routine.MoveNext());
    if (line == "press Button")
        menu?.GetComponent<SplashScreen>().LoadLevel(1);
    if (line == "press Quit")
        menu?.GetComponent<Quit>().DidQuit();
    Send("LateUpdate");
    var loading = SceneManager.loading;
    // An async load gains 0.45 a frame from 0, so 0.45 then 0.9 loads the scene at the third
    // frame's check; with no async load the null comparison is false and a pending scene loads
    // now.
    if (loading?.progress < 0.9f)
        loading.progress += 0.45f;
    else if (SceneManager.next is int next)
    {
        loading?.isDone = true;
        Load(next);
    }
    if (menu == null)
        Console.WriteLine($"Ball {Find("Player").position}, camera {Find("Main Camera").position}, pick-up turned {pickUp.eulerAngles}");
}

// Iterates a copy, so objects that a handler creates don't break the loop.
void Send(string methodName) => Array.ForEach(SceneManager.objects.ToArray(), g => g.SendMessage(methodName));

// Clears the previous scene; scene 0 becomes the menu and any other number a level; Start goes out
// once all fields are set.
void Load(int scene)
{
    menu = null;
    SceneManager.objects.Clear();
    MonoBehaviour.routines.Clear();
    SceneManager.next = null;
    Console.WriteLine($"Scene {scene}");
    if (scene == 0)
    {
        menu = new GameObject("Menu", typeof(SplashScreen), typeof(Quit));
        var splash = menu.GetComponent<SplashScreen>();
        splash.LevelLoader = new GameObject("LevelLoader", typeof(Slider));
        splash.LevelLoader.SetActive(false);
        splash.slider = splash.LevelLoader.GetComponent<Slider>();
        var label = NewText("Text");
        new GameObject("Button").children.Add(label.gameObject);
        label.text = "Play";
    }
    else
    {
        var player = new GameObject("Player", typeof(Rigidbody), typeof(Collider), typeof(AudioSource), typeof(PointAudio), typeof(PlayerController));
        player.GetComponent<PointAudio>().myclip = new AudioClip { name = "point" };
        var controller = player.GetComponent<PlayerController>();
        controller.speed = 10;
        controller.nextlev = scene + 1;
        controller.scoreText = NewText("ScoreText");
        controller.WinText = NewText("WinText");
        controller.LevelText = NewText("LevelText");
        var camera = new GameObject("Main Camera", typeof(AudioSource), typeof(offset));
        camera.transform.position = new Vector3(0, 10, -10);
        camera.GetComponent<offset>().player = player;
        foreach (var name in new[] { "WallTrigger", "WallTrigger (1)" })
            new GameObject(name, typeof(Collider), typeof(AudioSource)).tag = "Wall";
        for (int i = 0; i < 8; i++)
            new GameObject(i == 0 ? "Pick-up" : $"Pick-up ({i})", typeof(Collider), typeof(rolling)).tag = "Pick-up";
        pickUp = Find("Pick-up");
    }
    Send("Start");
}

// Needs an active object of that name.
Transform Find(string name) => GameObject.Find(name).transform;

Text NewText(string name) => new GameObject(name, typeof(Text)).GetComponent<Text>();
