using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What a scene does in Unity: opens, places named objects with their components, wires buttons.
public static class Scenes
{
    public static void Open(string name) => SceneManager.LoadScene(name);

    public static GameObject Make(string name, params Type[] components)
    {
        var made = new GameObject(name);
        foreach (var component in components) made.AddComponent(component);
        return made;
    }

    // A scene's usual object: a sprite with its animator and collider.
    public static GameObject Sprite(string name) => Make(name, typeof(SpriteRenderer), typeof(Animator), typeof(BoxCollider));

    // A sprite that a tap reaches, whose tk2dButton sends its message to the target.
    public static GameObject Button(string name, GameObject target, string message)
    {
        var button = Sprite(name);
        button.AddComponent<tk2dButton>();
        button.GetComponent<tk2dButton>().targetObject = target;
        button.GetComponent<tk2dButton>().messageName = message;
        return button;
    }

    // Objects that a script only finds by name: particles, the click sound and hints.
    public static void Effects(params string[] particles)
    {
        foreach (var name in particles) Make(name, typeof(ParticleSystem));
        Make("click - button", typeof(AudioSource));
        foreach (var hint in new[] { "Indicator", "Indicator (1)", "Indicator (2)" }) Make(hint, typeof(SpriteRenderer), typeof(Animator));
    }

    // The power scenes' common fields: the on and off buttons, the lines, a ball and the next button.
    public static void PowerButtons(dynamic script, GameObject scene)
    {
        script.OnBtn = Button("Power-On-Button", scene, "powerOn");
        script.OffBtn = Button("Power-OFF-Button", scene, "powerOff");
        script.Lines = Sprite("Lines");
        script.balls = new[] { Sprite("ball") };
        script.nextButton = Button("Next-Button-", scene, "NextScene");
    }

    // A tap on the next button: after the wait, the interstitials asked for and the scene loaded.
    public static void NextLoads(GameObject next, float seconds, string scene, int interstitials = 1)
    {
        int before = DorbeVan.interstitials;
        UnityHost.Tap(next);
        UnityHost.Step(seconds);
        Assert.Equal(before + interstitials, DorbeVan.interstitials);
        Assert.Equal(scene, Loaded);
    }

    public static bool Animated(string name) => GameObject.Find(name).GetComponent<Animator>().enabled;

    public static bool Shown(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>().enabled;

    public static string Loaded => SceneManager.GetActiveScene().name;
}
