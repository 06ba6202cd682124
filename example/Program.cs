// The start: the host's part of Unity. It opens the main menu as its scene would, runs the frame loop,
// taps Play and prints what came back.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Sets up the main menu the way its scene would, then prints what the frame loop and a tap on Play
/// produce.
/// </summary>
static class Program
{
    /// <summary>
    /// Each object made here joins GameObject.scene through its constructor, which also gives it a
    /// Transform, and then gets one component of the given type.
    /// </summary>
    static GameObject Make(string name, Type component)
    {
        var made = new GameObject(name);
        made.AddComponent(component);
        return made;
    }

    static void Main()
    {
        // The scene is loaded before anything is made, because LoadScene marks every listed object
        // destroyed and clears the list.
        SceneManager.LoadScene("MainMenuScene");
        var particles = new[] { "part_thrd", "part_thrd (1)", "hit", "Spiral_02.1.2 Fairydust" };
        foreach (var name in particles) Make(name, typeof(ParticleSystem));
        Make("click - button", typeof(AudioSource));
        var menu = Make("MainMenu", typeof(MainMenuScript));
        // Play needs a collider, since UnityHost.Tap sends OnMouseDown only to an object with an
        // enabled one; its tk2dButton then sends SceneLoad to MainMenu.
        var play = Make("Play", typeof(BoxCollider));
        var button = play.AddComponent<tk2dButton>();
        button.targetObject = menu;
        button.messageName = "SceneLoad";

        // 0.1 s is Math.Round(0.1 / 0.02) = 5 frames; the first of them calls Start on each
        // enabled script of an active object before any Update runs.
        UnityHost.Step(0.1f);
        Console.WriteLine("banner: " + DorbeVan.banner);
        foreach (var name in new[] { "part_thrd", "part_thrd (1)" })
            Console.WriteLine(name + " playing: " + GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying);

        Console.WriteLine("tap Play");
        UnityHost.Tap(play);
        Console.WriteLine("click played: " + GameObject.Find("click - button").GetComponent<AudioSource>().isPlaying);
        foreach (var name in new[] { "hit", "Spiral_02.1.2 Fairydust" })
            Console.WriteLine(name + " playing: " + GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying);
        UnityHost.Step(2.1f);
        Console.WriteLine("interstitials shown: " + DorbeVan.interstitials);
        Console.WriteLine("scene loaded: " + SceneManager.GetActiveScene().name);
    }
}
