/*
 * Runs the power-switch puzzle scenes. Each test builds its script with the shared PowerButtons
 * fields, then cycles Off, a wait and On, and runs robot, handle, meter or pump steps. At fixed
 * times it checks sprite, animator, collider and position states, and that the next button loads
 * the right scene with the expected interstitial count. Step values add up, and each sits just
 * past a moment the script is expected to act, so changing one shifts every later check. The meter
 * theory reuses one body for three script types through dynamic fields.
 */
using System;
using UnityEngine;
using Xunit;
using static Scenes;

public class RobotTests
{
    [Fact]
    public void RobotButtonsOpenInTurnThenLoadScene8()
    {
        Open("Scene7");
        Effects("hit 1", "hit", "part_thrd", "part_thrd (1)", "hit 11", "Spiral_02.1.2 Fairydust");
        var scene = Make("Scene", typeof(Scene7Script));
        var script = scene.GetComponent<Scene7Script>();
        PowerButtons(script, scene);
        script.toti1 = Sprite("toti1");
        script.toti2 = Sprite("toti2");
        script.robo1 = Sprite("robo1");
        script.robo2 = Sprite("robo2");
        // Both toti sprites start hidden; each must appear after its robot runs.
        script.toti1.GetComponent<SpriteRenderer>().enabled = script.toti2.GetComponent<SpriteRenderer>().enabled = false;
        var robot1 = Button("On-button1", scene, "roboOn");
        var robot2 = Button("On-button2", scene, "roboOn2");
        // Robot buttons start disabled; each On after an Off cycle must enable only the next
        // robot's button.
        robot1.GetComponent<tk2dButton>().enabled = robot2.GetComponent<tk2dButton>().enabled = false;
        // 2.1 s of start-up sets the banner to BOTTOM_CENTER and moves robo1 to its start spot.
        UnityHost.Step(2.1f);
        Assert.Equal(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER, DorbeVan.banner);
        Assert.Equal(new Vector3(5.27f, 0.3180434f, 0), script.robo1.transform.localPosition);

        UnityHost.Tap(script.OffBtn);
        UnityHost.Step(1.6f);
        UnityHost.Tap(script.OnBtn);
        Assert.True(robot1.GetComponent<tk2dButton>().enabled);
        Assert.False(robot2.GetComponent<tk2dButton>().enabled);
        UnityHost.Tap(robot1);
        Assert.True(script.robo1.GetComponent<Animator>().enabled);
        // 3.1 s after robot1 runs, toti1 shows and robo2 has replaced robo1.
        UnityHost.Step(3.1f);
        Assert.True(Shown("toti1") && script.robo2.activeSelf);
        Assert.False(script.robo1.activeSelf);

        UnityHost.Tap(script.OffBtn);
        UnityHost.Step(1.6f);
        UnityHost.Tap(script.OnBtn);
        Assert.True(robot2.GetComponent<tk2dButton>().enabled);
        UnityHost.Tap(robot2);
        // Second cycle: 3.6 s after robot2, toti2 shows and the next button has slid into place.
        UnityHost.Step(3.6f);
        Assert.True(Shown("toti2"));
        Assert.Equal(new Vector3(3.91f, 0f, 0), script.nextButton.transform.localPosition);

        NextLoads(script.nextButton, 2.1f, "Scene8");
    }

    [Fact]
    public void HandlesRunBothRobotsThenNextLoadsScene15()
    {
        Open("Scene9");
        Effects("hit 1", "hit 1 (1)", "hit 1 (2)", "hit 1 (3)", "hit 1 (4)", "Spiral_02.1.2 Fairydust 1");
        var scene = Make("Scene", typeof(scene9Script));
        var script = scene.GetComponent<scene9Script>();
        PowerButtons(script, scene);
        script.ball1 = Sprite("ball1");
        script.robo1 = Sprite("robo1");
        script.robo2 = Sprite("robo2");
        script.toti2 = Sprite("toti2");
        var handle = Button("Circle-handle", scene, "PressAnimation");
        var handle2 = Button("Circle-handle2", scene, "PressAnimation2");
        // Handle colliders start disabled.
        handle.GetComponent<BoxCollider>().enabled = handle2.GetComponent<BoxCollider>().enabled = false;
        UnityHost.Step(1.6f);
        Assert.Equal(DorbeVan.TeldetixAdPostion.BOTTOM_RIGHT, DorbeVan.banner);
        Assert.True(Shown("Indicator"));

        UnityHost.Tap(script.OffBtn);
        // Off starts the ball's animator; 2.1 s later Lines sits at x 6.27.
        Assert.True(script.balls[0].GetComponent<Animator>().enabled);
        UnityHost.Step(2.1f);
        Assert.Equal(new Vector3(6.27f, -1.26f, 0), script.Lines.transform.localPosition);
        UnityHost.Tap(script.OnBtn);
        UnityHost.Tap(handle);
        Assert.True(script.robo1.GetComponent<Animator>().enabled);
        // 3.3 s after the handle, Off finds robo2 active in place of robo1.
        UnityHost.Step(3.3f);
        UnityHost.Tap(script.OffBtn);
        Assert.True(script.robo2.activeSelf);
        Assert.False(script.robo1.activeSelf);
        UnityHost.Step(2.1f);
        UnityHost.Tap(script.OnBtn);
        UnityHost.Tap(handle2);
        Assert.True(script.robo2.GetComponent<Animator>().enabled);
        UnityHost.Step(4.3f);
        Assert.Equal(new Vector3(4f, 0, 0), script.nextButton.transform.localPosition);

        // The 0 means this next button loads Scene15 with no interstitial.
        NextLoads(script.nextButton, 2.1f, "Scene15", 0);
    }

    [Fact]
    public void HandlesNextOneShowsAnInterstitialAndLoadsScene11()
    {
        Open("Scene9");
        Effects("hit 1 (2)", "Spiral_02.1.2 Fairydust 1");
        var scene = Make("Scene", typeof(scene9Script));
        var script = scene.GetComponent<scene9Script>();
        (script.balls, script.robo1, script.robo2) = (new GameObject[0], Sprite("robo1"), Sprite("robo2"));
        // NextScene1 must show one interstitial and load Scene11.
        NextLoads(Button("Next-Button- (1)", scene, "NextScene1"), 2.1f, "Scene11");
    }
}

public class MeterTests
{
    /// <summary>
    /// Rows give the script type, meter name, the two balls dragged in turn and Next's scene; the
    /// scene12 row differs in its meter and first ball.
    /// </summary>
    [Theory]
    [InlineData(typeof(scene8Script), "meter-", "Ball", "Ball (2)", "Scene10")]
    [InlineData(typeof(Scene10Script), "meter-", "AirFootBallempty", "AirFootBallempty (1)", "Scene4")]
    [InlineData(typeof(scene12Script), "meter-Main", "MiniBalldemi", "Ball (2)", "Scene4")]
    public void TwoBallsOnTheMeterMakeTwoBigBallsThenNextLoadsTheScene(Type type, string meterName, string first, string second, string nextScene)
    {
        Open("Meter");
        Effects("hit 1 (1)", "hit 1 (2)", "Spiral_02.1.2 Fairydust 1");
        var meter = Sprite(meterName);
        meter.GetComponent<BoxCollider>().enabled = false;
        // dynamic lets one body set fields on three unrelated script types; a missing field fails
        // only when the line runs.
        dynamic script = meter.AddComponent(type);
        PowerButtons(script, meter);
        GameObject BigBall1 = script.BigBall1 = Sprite("BigBall1"), BigBall2 = script.BigBall2 = Sprite("BigBall2");
        script.filling1 = Sprite("filling1");
        script.filling2 = Sprite("filling2");
        // Big balls and fillings start inactive; each big ball must turn active 3.1 s after its
        // drag.
        foreach (GameObject hidden in new[] { BigBall1, BigBall2, script.filling1, script.filling2 }) hidden.SetActive(false);
        Sprite("Meter-needle1");
        GameObject ball1 = Sprite(first), ball2 = Sprite(second);
        UnityHost.Step(0.6f);

        // Each round: Off starts balls[0]'s animator, On stops it, and the drag hides the ball,
        // its collider and the meter.
        foreach (var (ball, big) in new[] { (ball1, BigBall1), (ball2, BigBall2) })
        {
            UnityHost.Tap(script.OffBtn);
            Assert.True(script.balls[0].GetComponent<Animator>().enabled);
            UnityHost.Step(2.1f);
            UnityHost.Tap(script.OnBtn);
            Assert.False(script.balls[0].GetComponent<Animator>().enabled);
            UnityHost.Drag(ball, meter);
            Assert.False(ball.GetComponent<SpriteRenderer>().enabled || ball.GetComponent<BoxCollider>().enabled || Shown(meterName));
            UnityHost.Step(3.1f);
            Assert.True(big.activeSelf);
            UnityHost.Step(2f);
            // 5.1 s after the drag, the meter is back only after the first ball; after the second
            // it stays hidden.
            Assert.Equal(ball == ball1, Shown(meterName));
        }
        // After both rounds Lines is at x 14.53, and 3 s later Next is at (3.53, -2.53).
        Assert.Equal(new Vector3(14.53f, -1.26f, 0), script.Lines.transform.localPosition);
        UnityHost.Step(3f);
        Assert.Equal(new Vector3(3.53f, -2.53f, 0), ((GameObject)script.nextButton).transform.localPosition);

        NextLoads(script.nextButton, 2.1f, nextScene);
    }

    [Fact]
    public void PumpFillsBothBallsAndTheHintsFollow()
    {
        Open("Scene9");
        Effects();
        // Indicator starts hidden and still; it must come back only once the first ball is full.
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = GameObject.Find("Indicator").GetComponent<Animator>().enabled = false;
        var pump = Sprite("Pump");
        var script = pump.AddComponent<footBallColliderScript>();
        script.Filing2 = Sprite("Filing2");
        script.Filing2.SetActive(false);
        foreach (var name in new[] { "DragFiller", "Meter-needle", "EmtyBall (2)", "meter", "Meter-needle1", "Filing1", "Power-OFF-Button", "AirFootBall", "AirFootBall (1)" })
            Sprite(name).GetComponent<SpriteRenderer>().enabled = false;
        // These sprites start hidden, and the off button's collider starts disabled.
        GameObject.Find("Power-OFF-Button").GetComponent<BoxCollider>().enabled = false;
        var next = Sprite("Next-Button-");
        UnityHost.Step(0.1f);

        // The first empty ball starts Filing1, shows EmtyBall (2) and the meter, and hides the
        // dragged ball.
        UnityHost.Drag(Sprite("EmtyBall"), pump);
        Assert.True(Animated("Filing1") && Shown("EmtyBall (2)") && Shown("meter"));
        Assert.False(Shown("Indicator (1)") || Animated("Indicator (1)") || Shown("EmtyBall"));
        // 2.1 s later AirFootBall shows; at 4.1 s the hint returns, Off's collider is on again,
        // and Filing1 and the meter have stopped.
        UnityHost.Step(2.1f);
        Assert.True(Shown("AirFootBall"));
        UnityHost.Step(2f);
        Assert.True(Shown("Indicator") && Animated("Indicator") && GameObject.Find("Power-OFF-Button").GetComponent<BoxCollider>().enabled);
        Assert.False(Animated("Filing1") || Shown("meter"));

        // The second ball hides the hint and runs Filing2; 3.1 s later AirFootBall (1) shows and
        // Next is at (4, 0, 0).
        UnityHost.Drag(Sprite("EmtyBall (1)"), pump);
        Assert.False(Shown("Indicator") || Animated("Indicator"));
        Assert.True(script.Filing2.activeSelf && script.Filing2.GetComponent<Animator>().enabled);
        UnityHost.Step(3.1f);
        Assert.True(Shown("AirFootBall (1)"));
        Assert.Equal(new Vector3(4, 0, 0), next.transform.localPosition);
    }
}
