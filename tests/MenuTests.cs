using UnityEngine;
using Xunit;
using static Scenes;

public class MenuTests
{
    static bool Playing(string name) => GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying;

    [Fact]
    public void MainMenuPlaysThenLoadsMenuAfterTwoSecondsAndOpensTheStore()
    {
        Open("MainMenuScene");
        foreach (var name in new[] { "part_thrd", "part_thrd (1)", "hit", "Spiral_02.1.2 Fairydust" })
            Make(name, typeof(ParticleSystem));
        Make("click - button", typeof(AudioSource));
        var menu = Make("MainMenu", typeof(MainMenuScript));
        var play = Button("Play", menu, "SceneLoad");
        var rate = Button("rate us", menu, "rate_us");
        var more = Button("more games", menu, "more_games");
        UnityHost.Step(0.1f);
        Assert.Equal(DorbeVan.TeldetixAdPostion.TOP_LEFT, DorbeVan.banner);
        Assert.True(Playing("part_thrd") && Playing("part_thrd (1)"));
        Assert.False(Playing("hit"));

        UnityHost.Tap(rate);
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.football.game", Application.openedURL);
        UnityHost.Tap(more);
        Assert.Equal("https://play.google.com/store/apps/dev?id=0000000000000000000", Application.openedURL);

        int interstitials = DorbeVan.interstitials;
        UnityHost.Tap(play);
        Assert.True(GameObject.Find("click - button").GetComponent<AudioSource>().isPlaying);
        Assert.True(Playing("hit") && Playing("Spiral_02.1.2 Fairydust"));
        UnityHost.Step(1.9f);
        Assert.Equal("MainMenuScene", Loaded);
        UnityHost.Step(0.2f);
        Assert.Equal(interstitials + 1, DorbeVan.interstitials);
        Assert.Equal("Menu", Loaded);
    }
}
