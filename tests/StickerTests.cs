/*
 * Runs the sticker machine and stitching scenes. A theory runs two power-cycle rounds on three
 * machine scripts. The single tests drag named sprites onto trigger objects and check which
 * stickers, lines or balls show, which depends on exactly which name is dragged. The collider
 * tests loop over two script types that must behave alike, opening the scene again for each. The
 * stitch test follows the hint chain from the Indicator hint through Indicator (1) to Indicator
 * (2) across both robots.
 */
using System;
using UnityEngine;
using Xunit;
using static Scenes;

public class MachineTests
{
    /// <summary>
    /// Rows give the script type, the machine's base name (the second adds " (1)"), Next's scene
    /// and its interstitial count; both scene11 scripts load Scene14 with none.
    /// </summary>
    [Theory]
    [InlineData(typeof(scene11Script), "Sticker-Machine", "Scene14", 0)]
    [InlineData(typeof(scene11Script_New), "Sticker-Machine", "Scene14", 0)]
    [InlineData(typeof(scene13Script), "Machine", "Scene13", 1)]
    public void TwoRoundsSwapTheMachinesThenNextLoadsTheScene(Type type, string machine, string nextScene, int interstitial)
    {
        Open("Machines");
        Effects("hit 1", "hit 1 (1)", "hit 1 (2)", "Gud (1)", "part_thrd", "Spiral_02.1.2 Fairydust 1");
        var scene = Make("Scene", type);
        // GetComponent<MonoBehaviour> returns the one script Make added, and dynamic reaches its
        // fields whatever its type.
        dynamic script = scene.GetComponent<MonoBehaviour>();
        PowerButtons(script, scene);
        GameObject on = script.OnBtn, off = script.OffBtn, next = script.nextButton;
        GameObject machine1 = Sprite(machine), machine2 = Sprite(machine + " (1)");
        GameObject button1 = Button("On-button", scene, "AnimationStart1"), button2 = Button("On-button1", scene, "AnimationStart2");
        // Machines and On buttons start with animators off, and all but machine1 start hidden.
        foreach (var hidden in new[] { machine1, machine2, button1, button2 })
        {
            hidden.GetComponent<Animator>().enabled = false;
            if (hidden != machine1) hidden.GetComponent<SpriteRenderer>().enabled = false;
            // For scene11Script_New the tk2dButton is disabled instead of the collider; ?. skips
            // the machines, which have none.
            if (type == typeof(scene11Script_New)) hidden.GetComponent<tk2dButton>()?.enabled = false;
            else hidden.GetComponent<BoxCollider>().enabled = false;
        }
        foreach (var name in new[] { "pipe", "Ball-With-Sticker (2)", "Ball-With-Sticker2" }) Sprite(name).GetComponent<SpriteRenderer>().enabled = false;
        UnityHost.Step(1.6f);

        // After the first round machine and button 1 must hide while machine and button 2 show.
        foreach (var (button, running) in new[] { (button1, machine1), (button2, machine2) })
        {
            UnityHost.Tap(off);
            Assert.True(script.balls[0].GetComponent<Animator>().enabled);
            UnityHost.Step(2.1f);
            UnityHost.Tap(on);
            Assert.False(script.balls[0].GetComponent<Animator>().enabled);
            UnityHost.Tap(button);
            Assert.True(running.GetComponent<Animator>().enabled);
            UnityHost.Step(4.1f);
            if (button == button1) Assert.True(Shown(machine + " (1)") && Shown("On-button1") && !Shown(machine) && !Shown("On-button"));
        }
        // 1 s after the second round machine2 has stopped and Next is at (3.91, 0, 0); scene13
        // also shows the pipe and swaps which sticker ball shows.
        UnityHost.Step(1f);
        Assert.False(machine2.GetComponent<Animator>().enabled);
        Assert.Equal(new Vector3(3.91f, 0, 0), next.transform.localPosition);
        if (type == typeof(scene13Script)) Assert.True(Shown("pipe") && Shown("Ball-With-Sticker2") && !Shown("Ball-With-Sticker (2)"));

        NextLoads(next, 2.1f, nextScene, interstitial);
    }

    [Fact]
    public void StickerTriggersShowEachBallsSticker()
    {
        foreach (var type in new[] { typeof(scene11ColiderScript), typeof(scene111ColiderScript) })
        {
            Open("Scene11");
            var trigger = Make("Sticker trigger", type, typeof(BoxCollider));
            Sprite("Sticker").GetComponent<SpriteRenderer>().enabled = false;
            Sprite("Sticker (1)").GetComponent<SpriteRenderer>().enabled = false;
            // Ball-Complete3 changes nothing, Ball-Complete1 shows only Sticker, and
            // Ball-Complete2 then shows Sticker (1).
            UnityHost.Drag(Sprite("Ball-Complete3"), trigger);
            Assert.False(Shown("Sticker") || Shown("Sticker (1)"));
            UnityHost.Drag(Sprite("Ball-Complete1"), trigger);
            Assert.True(Shown("Sticker") && !Shown("Sticker (1)"));
            UnityHost.Drag(Sprite("Ball-Complete2"), trigger);
            Assert.True(Shown("Sticker (1)"));
        }
    }

    [Fact]
    public void LineTriggersHideEachSegmentOnceAndKeepTheBoxes()
    {
        foreach (var type in new[] { typeof(Scene13LIneCollier), typeof(Scene131LIneCollier) })
        {
            Open("Scene13");
            var trigger = Make("Line trigger", type, typeof(BoxCollider));
            var segment = Sprite("Line (3)");
            // Line (3) loses its sprite and collider on contact, while both box objects keep
            // theirs.
            UnityHost.Drag(segment, trigger);
            Assert.False(segment.GetComponent<SpriteRenderer>().enabled || segment.GetComponent<BoxCollider>().enabled);
            foreach (var name in new[] { "Box-with-ball", "Box-with-ball (1)" })
            {
                UnityHost.Drag(Sprite(name), trigger);
                Assert.True(Shown(name) && GameObject.Find(name).GetComponent<BoxCollider>().enabled);
            }
        }
    }

    [Fact]
    public void BallSwapShowsTheOtherBallAMomentLater()
    {
        Open("Scene14");
        var trigger = Make("Swap", typeof(scene14ColiderScript), typeof(BoxCollider));
        foreach (var name in new[] { "Ball-With-Sticker", "Ball-With-Sticker22" }) Sprite(name).GetComponent<SpriteRenderer>().enabled = false;
        // Ball-With-Sticker (1) hides at once, and Ball-With-Sticker shows between 0.06 and 0.12 s
        // later.
        UnityHost.Drag(Sprite("Ball-With-Sticker (1)"), trigger);
        Assert.False(Shown("Ball-With-Sticker (1)"));
        UnityHost.Step(0.06f);
        Assert.False(Shown("Ball-With-Sticker"));
        UnityHost.Step(0.06f);
        Assert.True(Shown("Ball-With-Sticker"));
        // This pair swaps after a single frameTime step rather than the 0.06 s delay.
        UnityHost.Drag(Sprite("Ball-With-Sticker2"), trigger);
        Assert.False(Shown("Ball-With-Sticker2") || Shown("Ball-With-Sticker22"));
        UnityHost.Step(UnityHost.frameTime);
        Assert.True(Shown("Ball-With-Sticker22"));
    }
}

public class StitchRobotTests
{
    /// <summary>
    /// A hint counts as on only while shown and animating, so a shown but still hint reads as off.
    /// </summary>
    static bool Hint(string name) => Shown(name) && Animated(name);

    [Fact]
    public void RobotsAndStitchesRunBothBallsWithTheirHintsThenLoadScene12()
    {
        Open("Scene15");
        Effects("hit 1", "hit 1 (1)", "hit 11", "Spiral_02.1.2 Fairydust 1");
        foreach (var hint in new[] { "Indicator", "Indicator (1)", "Indicator (2)" })
            GameObject.Find(hint).GetComponent<SpriteRenderer>().enabled = GameObject.Find(hint).GetComponent<Animator>().enabled = false;
        var scene = Make("Scene", typeof(Scene15Script));
        var script = scene.GetComponent<Scene15Script>();
        PowerButtons(script, scene);
        script.robo1 = Sprite("robo1");
        script.robo2 = Sprite("robo2");
        script.robo2.SetActive(false);
        var robot1 = Button("On-button1", scene, "roboOn");
        var robot2 = Button("On-button2", scene, "roboOn2");
        // Robot button colliders start disabled.
        robot1.GetComponent<BoxCollider>().enabled = robot2.GetComponent<BoxCollider>().enabled = false;
        var stitcher = Make("Stitcher", typeof(Scene15ColliderScript), typeof(BoxCollider));
        foreach (var name in new[] { "Sprite1", "Sprite2", "FullNeedle", "FullNeedle2" })
            Sprite(name).GetComponent<SpriteRenderer>().enabled = GameObject.Find(name).GetComponent<Animator>().enabled = false;
        GameObject demi1 = Sprite("DemiSprite"), demi2 = Sprite("DemiSprite (1)");
        // 1.6 s of start-up turns Indicator on and places robo1 at (4.25, 1.8).
        UnityHost.Step(1.6f);
        Assert.True(Hint("Indicator"));
        Assert.Equal(new Vector3(4.25f, 1.8f, 0), script.robo1.transform.localPosition);

        // Per ball: Off hides the hint for 1.6 s, On moves it to Indicator (1), and the robot tap
        // hides that. 2.6 s later the demi ball is at (3.77, -0.45) and Indicator (2) is on. The
        // stitched football drag then hides it and shows Sprite1 or Sprite2 with its needle.
        foreach (var (robot, demi, ball) in new[] { (robot1, demi1, "1"), (robot2, demi2, "2") })
        {
            UnityHost.Tap(script.OffBtn);
            Assert.False(Hint("Indicator"));
            UnityHost.Step(1.6f);
            Assert.True(Hint("Indicator"));
            UnityHost.Tap(script.OnBtn);
            Assert.True(Hint("Indicator (1)") && !Hint("Indicator"));
            UnityHost.Tap(robot);
            Assert.False(Hint("Indicator (1)"));
            UnityHost.Step(2.6f);
            Assert.Equal(new Vector3(3.77f, -0.45f, 0), demi.transform.localPosition);
            Assert.True(Hint("Indicator (2)"));
            UnityHost.Drag(Sprite("Football-with-stitches" + ball), stitcher);
            Assert.False(Hint("Indicator (2)") || Shown(demi.name));
            Assert.True(Shown("Sprite" + ball) && Animated(ball == "1" ? "FullNeedle" : "FullNeedle2"));
            if (ball == "1")
            {
                // Off's collider is turned off here, so the check 5.1 s later shows that the
                // script enables it again and deactivates robo1.
                script.OffBtn.GetComponent<BoxCollider>().enabled = false;
                UnityHost.Step(5.1f);
                Assert.True(Hint("Indicator") && script.OffBtn.GetComponent<BoxCollider>().enabled);
                Assert.False(script.robo1.activeSelf);
            }
        }
        UnityHost.Step(3.1f);
        // 3.1 s after the second stitch, Next is at (4, 0, 0).
        Assert.Equal(new Vector3(4f, 0f, 0f), script.nextButton.transform.localPosition);

        var needle = Make("Needle", typeof(NeedleColliderScene15), typeof(BoxCollider));
        var stitch = Sprite("Stitch (4)");
        stitch.GetComponent<SpriteRenderer>().enabled = false;
        // A hidden stitch dragged onto the needle trigger is shown.
        UnityHost.Drag(stitch, needle);
        Assert.True(Shown("Stitch (4)"));

        NextLoads(script.nextButton, 2.1f, "Scene12");
    }
}
