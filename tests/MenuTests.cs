/*
 * Runs the main menu, ball selection, final kick scene and Firebase components through UnityHost,
 * which steps time and taps tk2dButtons. Each test opens a scene and creates every named object
 * before the first Step. It then taps and waits, and checks the DorbeVan banner position, particle
 * and sprite states, the interstitial and unityAds counters, and the loaded scene name. Counters
 * are read just before the action they measure, so earlier taps in the same test cannot skew the
 * expected increment of one.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class MenuTests
{
    /// <summary>
    /// Looks the object up by name on each call, so a name that was never made throws on the null
    /// result instead of returning false.
    /// </summary>
    static bool Playing(string name) => GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying;

    [Fact]
    public void MainMenuPlaysThenLoadsMenuAfterTwoSecondsAndOpensTheStore()
    {
        Open("MainMenuScene");
        // Effects also makes the click sound and the three Indicator hints; only the particle
        // names vary per scene.
        Effects("part_thrd", "part_thrd (1)", "hit", "Spiral_02.1.2 Fairydust");
        var menu = Make("MainMenu", typeof(MainMenuScript));
        // Play sends SceneLoad to the menu object; the other two buttons send rate_us and
        // more_games to the same object.
        var play = Button("Play", menu, "SceneLoad");
        var rate = Button("rate us", menu, "rate_us");
        var more = Button("more games", menu, "more_games");
        // A tenth of a second lets start-up run, which is expected to set the banner to TOP_LEFT
        // and play only the two thread particles, leaving hit idle until Play.
        UnityHost.Step(0.1f);
        Assert.Equal(DorbeVan.TeldetixAdPostion.TOP_LEFT, DorbeVan.banner);
        Assert.True(Playing("part_thrd") && Playing("part_thrd (1)"));
        Assert.False(Playing("hit"));

        // Each store button is checked through Application.openedURL, which the second tap's
        // address replaces.
        UnityHost.Tap(rate);
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.football.game", Application.openedURL);
        UnityHost.Tap(more);
        Assert.Equal("https://play.google.com/store/apps/dev?id=0000000000000000000", Application.openedURL);

        // Snapshot taken after the store taps, so only Play's interstitial is counted.
        int interstitials = DorbeVan.interstitials;
        UnityHost.Tap(play);
        Assert.True(GameObject.Find("click - button").GetComponent<AudioSource>().isPlaying);
        Assert.True(Playing("hit") && Playing("Spiral_02.1.2 Fairydust"));
        // At 1.9 s after Play the scene is unchanged, and at 2.1 s the interstitial and Menu have
        // both arrived, so the load falls between the two.
        UnityHost.Step(1.9f);
        Assert.Equal("MainMenuScene", Loaded);
        UnityHost.Step(0.2f);
        Assert.Equal(interstitials + 1, DorbeVan.interstitials);
        Assert.Equal("Menu", Loaded);
    }
}

public class SelectionTests
{
    [Fact]
    public void BallRowShowsOneMoreBallATapUpToThreeAndBackStopsAtOne()
    {
        Open("Menu");
        Effects("part_thrd", "hit", "Hit_03 (1)", "Spiral_02.1.2 Fairydust");
        // Blue-Football starts hidden and must be shown by start-up; Back-Button only has to
        // exist.
        Make("Blue-Football", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
        Make("Back-Button", typeof(SpriteRenderer));
        var manager = Make("Manager", typeof(selectionsManager)).GetComponent<selectionsManager>();
        // Four hidden balls; index 0 is never shown by Next in the traces below.
        manager.Mainfootball = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            manager.Mainfootball[i] = Make("Ball " + i, typeof(SpriteRenderer));
            manager.Mainfootball[i].GetComponent<SpriteRenderer>().enabled = false;
        }
        GameObject next = Button("Next", manager.gameObject, "NextButton"), back = Button("Back", manager.gameObject, "BackButton");
        UnityHost.Step(0.1f);
        Assert.Equal(DorbeVan.TeldetixAdPostion.BOTTOM_RIGHT, DorbeVan.banner);
        Assert.True(Shown("Blue-Football"));

        // From none shown, Next shows indices 1, 2 and 3, and the fourth tap changes nothing, so
        // the row holds at most three balls starting at index 1.
        for (int tap = 0; tap < 4; tap++) UnityHost.Tap(next);
        Assert.Equal(new[] { false, true, true, true }, System.Array.ConvertAll(manager.Mainfootball, b => b.GetComponent<SpriteRenderer>().enabled));
        // Back hides the highest shown ball, index 3; four more taps empty the row without error,
        // and a later Next again shows index 1.
        UnityHost.Tap(back);
        Assert.Equal(new[] { false, true, true, false }, System.Array.ConvertAll(manager.Mainfootball, b => b.GetComponent<SpriteRenderer>().enabled));
        for (int tap = 0; tap < 4; tap++) UnityHost.Tap(back);
        Assert.Equal(new[] { false, false, false, false }, System.Array.ConvertAll(manager.Mainfootball, b => b.GetComponent<SpriteRenderer>().enabled));
        UnityHost.Tap(next);
        Assert.True(manager.Mainfootball[1].GetComponent<SpriteRenderer>().enabled);

        int interstitials = DorbeVan.interstitials;
        // The ball button loads selection2 between 2.9 and 3.1 s after the tap, with one
        // interstitial.
        UnityHost.Tap(Button("Ball", manager.gameObject, "selection2"));
        UnityHost.Step(2.9f);
        Assert.Equal("Menu", Loaded);
        UnityHost.Step(0.2f);
        Assert.Equal(interstitials + 1, DorbeVan.interstitials);
        Assert.Equal("selection2", Loaded);
    }

    [Fact]
    public void BallPickLeavesOnlyThePickedBallAndSwapsTheHints()
    {
        // Balls named 1 to 6 sit at indices 0 to 5; start-up shows index 0 and the LefttoRight
        // hint while upHand stays hidden.
        Open("selection2");
        Effects("part_thrd", "part_thrd (1)", "hit", "Hit_03 (1)", "Hit_03 (2)", "Hit_03 (3)", "Hit_03 (4)", "Hit_03 (5)", "Spiral_02.1.2 Fairydust");
        Make("upHand", typeof(SpriteRenderer), typeof(Animator));
        Make("LefttoRight", typeof(SpriteRenderer), typeof(Animator));
        var manager = Make("Manager", typeof(Selction2Manager)).GetComponent<Selction2Manager>();
        manager.selectionAllFootBall = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            manager.selectionAllFootBall[i] = Make("Selection-ball-" + (i + 1), typeof(SpriteRenderer));
            manager.selectionAllFootBall[i].GetComponent<SpriteRenderer>().enabled = false;
        }
        GameObject.Find("upHand").GetComponent<SpriteRenderer>().enabled = false;
        UnityHost.Step(0.1f);
        Assert.Equal(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER, DorbeVan.banner);
        Assert.True(Shown("Selection-ball-1") && Shown("LefttoRight"));
        Assert.False(Shown("upHand"));

        // Picking ball 3 leaves only index 2 shown and swaps the hints: upHand shown and
        // animating, LefttoRight hidden and stopped.
        UnityHost.Tap(Button("Ball 3", manager.gameObject, "Selection3"));
        Assert.Equal(new[] { false, false, true, false, false, false }, System.Array.ConvertAll(manager.selectionAllFootBall, b => b.GetComponent<SpriteRenderer>().enabled));
        Assert.True(Shown("upHand") && GameObject.Find("upHand").GetComponent<Animator>().enabled);
        Assert.False(Shown("LefttoRight") || GameObject.Find("LefttoRight").GetComponent<Animator>().enabled);
        // A second pick hides the first one, so exactly one ball shows.
        UnityHost.Tap(Button("Ball 5", manager.gameObject, "Selection5"));
        Assert.Equal(new[] { false, false, false, false, true, false }, System.Array.ConvertAll(manager.selectionAllFootBall, b => b.GetComponent<SpriteRenderer>().enabled));

        NextLoads(Button("Go", manager.gameObject, "jumpToScene1"), 3.1f, "Scene1");
    }
}

public class LastSceneTests
{
    [Fact]
    public void KicksAlternateAndEachBallComesBackThenHomeShowsTheUnityAd()
    {
        Open("LastScene");
        // The three ball fields are set before the first Step so start-up sees them.
        var script = Make("Kick", typeof(LastSceneScript), typeof(BoxCollider)).GetComponent<LastSceneScript>();
        script.leftBall = Make("left", typeof(SpriteRenderer));
        script.rightBall = Make("right", typeof(SpriteRenderer));
        script.MainBall = Make("main", typeof(SpriteRenderer));
        var ball = Button("Football", script.gameObject, "ClickOnFootBall");
        UnityHost.Step(0.1f);
        Assert.Equal(DorbeVan.TeldetixAdPostion.TOP_LEFT, DorbeVan.banner);

        // Rest position that each kicked ball must return to.
        var spot = new Vector3(0.1981948f, -2.56f, 0f);
        // Kicks go right, left, right, so they alternate starting with the right ball; target is
        // the x the kicked ball reaches 0.3 s after the tap.
        foreach (var (kicked, other, target) in new[] { (script.rightBall, script.leftBall, 2.49f), (script.leftBall, script.rightBall, -2.49f), (script.rightBall, script.leftBall, 2.49f) })
        {
            UnityHost.Tap(ball);
            // Right after a tap the other ball and the main ball hide, and the kicked ball shrinks
            // to 0.75 with a negative y scale.
            Assert.False(other.GetComponent<SpriteRenderer>().enabled || script.MainBall.GetComponent<SpriteRenderer>().enabled);
            Assert.Equal(new Vector3(0.75f, -0.75f, 0.75f), kicked.transform.localScale);
            UnityHost.Step(0.3f);
            Assert.Equal(new Vector3(target, -1, 0), kicked.transform.position);
            // At 0.9 s in all, the ball is back at spot at full scale and the hidden balls show
            // again, ready for the next kick.
            UnityHost.Step(0.6f);
            Assert.Equal(spot, kicked.transform.position);
            Assert.Equal(new Vector3(1, 1, 1), kicked.transform.localScale);
            Assert.True(other.GetComponent<SpriteRenderer>().enabled && script.MainBall.GetComponent<SpriteRenderer>().enabled);
        }

        int unityAds = DorbeVan.unityAds;
        // Home must add one unityAds call, not an interstitial, and load MainMenuScene without any
        // Step.
        UnityHost.Tap(Button("Home", script.gameObject, "BacktoHome"));
        Assert.Equal(unityAds + 1, DorbeVan.unityAds);
        Assert.Equal("MainMenuScene", Loaded);
    }
}

public class FirebaseTests
{
    [Fact]
    public void AnalyticsHandsTheScreenNameSetInTheInspector()
    {
        Open("Scene1");
        // scenenname is set before the Step in which the screen name is expected to reach
        // FirebaseAnalytics.
        Make("Analytics", typeof(analytics)).GetComponent<analytics>().scenenname = "Scene1";
        UnityHost.Step(0.1f);
        Assert.Equal("Scene1", Firebase.Analytics.FirebaseAnalytics.screenName);
    }

    [Fact]
    public void PushMessagesLogTheTokenAndTheSender()
    {
        Open("MainMenuScene");
        Make("Firebase", typeof(myFirebasenotification));
        UnityHost.Step(0.1f);
        // Console output goes to a StringWriter; finally restores stdout even if a Hand call
        // throws, so later tests still print.
        var console = new System.IO.StringWriter();
        var stdout = System.Console.Out;
        System.Console.SetOut(console);
        try
        {
            // Raise a token and a message; the component made above is expected to write each to
            // the console in the text checked below.
            Firebase.Messaging.FirebaseMessaging.HandToken("token-1");
            Firebase.Messaging.FirebaseMessaging.HandMessage("sender-1");
        }
        finally
        {
            System.Console.SetOut(stdout);
        }
        Assert.Contains("Received Registration Token: token-1", console.ToString());
        Assert.Contains("Received a new message from: sender-1", console.ToString());
    }
}
