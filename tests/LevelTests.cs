/*
 * Plays Scene1 (hooking leather into the carts), Scene2 (power buttons and ladder animations),
 * Scene3 (dry cleaning by two input paths) and Scene5 (spraying two pieces), each through to the
 * next scene. Each fact builds the named objects, wires them to the scene script's fields, and
 * passes Scenes.Button a target and a message name for each tappable object. Time moves only
 * through UnityHost.Step, so waits are chosen on either side of a delay. The DorbeVan counters are
 * static and carry over between facts, so checks read them relative to a saved value or right
 * after a scene sets them.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class LadderTests
{
    [Fact]
    public void LadderHooksTwoTurnsIntoTheCartsThenLoadsScene2()
    {
        Open("Scene1");
        Effects("hit", "Hit_03 (1)", "hit1", "Spiral_02.1.2 Fairydust");
        var scene = Make("Scene", typeof(Scene1Script));
        var script = scene.GetComponent<Scene1Script>();
        var cart = Make("Cart", typeof(Scene1Colider), typeof(BoxCollider));
        var colider = cart.GetComponent<Scene1Colider>();
        // Each object is stored in the scene script's field and the collider script's field by one
        // chained assignment, so both scripts act on the same object.
        colider.ladder1Turn1 = script.ladder1Turn1 = Button("Leather-with-hook", scene, "ClickOnLadder1");
        colider.ladder2Turn1 = script.ladder2Trun1 = Sprite("Leather-Without-hook");
        colider.hookTurn1 = script.hookTrun1 = Button("Hook", scene, "ClickOnLadderRelease");
        colider.ladder1Turn2 = script.ladder1Turn2 = Button("Leather-with-hook-2", scene, "ClickOnLadder2");
        colider.ladder2Turn2 = script.ladder2Turn2 = Sprite("Leather-Without-hook2");
        colider.hookTurn2 = script.hookTurn2 = Button("Hook2", scene, "ClickOnLadderRelease2");
        colider.cartAnimation1 = Sprite("Cart1");
        colider.cartAnimation2 = Sprite("Cart2");
        colider.NextButton = Button("Next-Button-", scene, "LoadScene");
        // 1.6 s is 80 frames; by then the first hooked leather is expected at its start point,
        // with the second turn and the cart animation still off.
        UnityHost.Step(1.6f);
        Assert.Equal(new Vector3(-2.58f, -0.06f, 0), script.ladder1Turn1.transform.localPosition);
        Assert.False(colider.ladder1Turn2.activeSelf || colider.cartAnimation1.GetComponent<Animator>().enabled);

        UnityHost.Tap(script.ladder1Turn1);
        Assert.True(Shown("Hook") && Shown("Leather-Without-hook") && !Shown("Leather-with-hook"));
        // The hookless leather is moved away first, so the release tap can be seen to put it back
        // at (-2.58, -0.06).
        script.ladder2Trun1.transform.position = new Vector3(1, 1, 0);
        UnityHost.Tap(script.hookTrun1);
        Assert.True(!Shown("Hook") && !Shown("Leather-Without-hook") && Shown("Leather-with-hook"));
        Assert.Equal(new Vector3(-2.58f, -0.06f, 0), script.ladder2Trun1.transform.position);
        // Turn one ends with a tap on the hooked leather and a drop of the hookless one onto the
        // cart; the drop needs the cart's collider enabled.
        UnityHost.Tap(script.ladder1Turn1);
        UnityHost.Drag(script.ladder2Trun1, cart);
        Assert.True(colider.cartAnimation1.GetComponent<Animator>().enabled);
        Assert.False(script.ladder1Turn1.activeSelf || script.ladder2Trun1.activeSelf);
        // 2.9 s after the drop the second turn is still hidden; by 5.7 s the hook has moved and
        // the second leather is in place.
        UnityHost.Step(2.9f);
        Assert.False(script.ladder1Turn2.activeSelf);
        UnityHost.Step(2.8f);
        Assert.Equal(new Vector3(5.24f, 1.22f, 0), script.hookTrun1.transform.localPosition);
        Assert.Equal(new Vector3(-2.58f, -0.06f, 0), script.ladder1Turn2.transform.localPosition);

        UnityHost.Tap(script.ladder1Turn2);
        UnityHost.Tap(script.hookTurn2);
        UnityHost.Tap(script.ladder1Turn2);
        UnityHost.Drag(script.ladder2Turn2, cart);
        Assert.True(colider.cartAnimation2.GetComponent<Animator>().enabled);
        // Once turn two is done its leather's tk2dButton is expected off, and tk2dButton ignores
        // taps while disabled.
        Assert.False(script.ladder1Turn2.GetComponent<tk2dButton>().enabled);
        UnityHost.Step(3.1f);
        Assert.Equal(new Vector3(3.5f, 0, 0), colider.NextButton.transform.localPosition);

        // DorbeVan.interstitials is static and shared by every fact in the run, so the count is
        // read here and then checked for exactly one more.
        int interstitials = DorbeVan.interstitials;
        UnityHost.Tap(colider.NextButton);
        // 2.9 s after the tap the scene has not yet changed; by 3.1 s one interstitial has been
        // shown and Scene2 is loaded.
        UnityHost.Step(2.9f);
        Assert.Equal("Scene1", Loaded);
        UnityHost.Step(0.2f);
        Assert.Equal(interstitials + 1, DorbeVan.interstitials);
        Assert.Equal("Scene2", Loaded);
    }

    [Fact]
    public void LadderPowerRunsTwoRoundsThenLoadsScene7()
    {
        Open("Scene2");
        Effects("hit", "hit (1)", "Spiral_02.1.2 Fairydust");
        var scene = Make("Scene", typeof(Scene2Script));
        var script = scene.GetComponent<Scene2Script>();
        script.ladder = Sprite("Ladder");
        script.OnBtn = Button("Power-On-Button", scene, "powerOn");
        script.OffBtn = Button("Power-OFF-Button", scene, "powerOff");
        script.ladderAnimation1 = Sprite("ladderAnimation1");
        script.LadderAnimation2Turn1 = Sprite("LadderAnimation2Turn1");
        script.ladderAnimation2 = Sprite("ladderAnimation2");
        script.LadderAnimation2Turn2 = Sprite("LadderAnimation2Turn2");
        script.nextLevelButton = Button("Next-Button-", scene, "SceneChanger");
        // After 2.1 s, Start is expected to have put the banner at bottom centre and the ladder at
        // (-4.4, 3).
        UnityHost.Step(2.1f);
        Assert.Equal(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER, DorbeVan.banner);
        Assert.Equal(new Vector3(-4.4f, 3f, 0), script.ladder.transform.position);

        // Off hides the static ladder and runs the first animation; On, after the 8.1 s wait,
        // brings the ladder back with the turn animation.
        UnityHost.Tap(script.OffBtn);
        Assert.False(script.ladder.activeSelf);
        Assert.True(script.ladderAnimation1.GetComponent<Animator>().enabled);
        UnityHost.Step(8.1f);
        UnityHost.Tap(script.OnBtn);
        Assert.True(script.ladder.activeSelf && script.LadderAnimation2Turn1.GetComponent<Animator>().enabled);
        UnityHost.Step(5.1f);
        Assert.Equal(new Vector3(-4.4f, 3f, 0), script.ladder.transform.position);

        UnityHost.Tap(script.OffBtn);
        Assert.True(script.ladderAnimation2.GetComponent<Animator>().enabled);
        UnityHost.Step(8.1f);
        UnityHost.Tap(script.OnBtn);
        Assert.True(script.LadderAnimation2Turn2.GetComponent<Animator>().enabled);
        UnityHost.Step(2.1f);
        Assert.Equal(new Vector3(4f, 0f, 0), script.nextLevelButton.transform.localPosition);

        NextLoads(script.nextLevelButton, 3.1f, "Scene7");
    }
}

public class DryCleaningTests
{
    // Scene3's objects; the on and off buttons send the older path's messages, the handle the given one.
    static Scene3Script Build(string handleMessage)
    {
        Open("Scene3");
        Effects("Steam", "handlo part", "hit 11", "hit 1", "hittt", "Spiral_02.1.2 Fairydust 1");
        var scene = Make("Scene", typeof(Scene3Script));
        var script = scene.GetComponent<Scene3Script>();
        script.OnBtn = Button("OnBtn", scene, "powerOn");
        script.OffBtn = Button("OffBtn", scene, "powerOff");
        script.Lines = Sprite("Lines");
        script.fan = Sprite("fan");
        // The handle's message is a parameter, so one builder serves both the lever path
        // (drybutton_New) and the older path (DryCleaning).
        script.handal = Button("Circle-handle", scene, handleMessage);
        script.needle1 = Sprite("needle1");
        script.needl2 = Sprite("needl2");
        script.needle3 = Sprite("needle3");
        script.needle4 = Sprite("needle4");
        script.balls = new[] { Sprite("ball 1"), Sprite("ball 2") };
        script.nextButton = Button("Next-Button-", scene, "NextScene");
        script.partical = Make("partical", typeof(ParticleSystem));
        // Ladder1 (1) and the two levers fill no script field; the facts reach them with
        // GameObject.Find, which sees only active objects.
        Sprite("Ladder1 (1)");
        Button("Liver-Up-", scene, "powerOn_new");
        Button("Liver-Down-", scene, "poweroff_New");
        UnityHost.Step(0.1f);
        return script;
    }

    [Fact]
    public void LeversAndHandleBringTheLinesOnAndTheNextButtonInThenLoadScene4()
    {
        var script = Build("drybutton_New");
        GameObject up = GameObject.Find("Liver-Up-"), down = GameObject.Find("Liver-Down-"), handle = script.handal;
        // The down lever and handle buttons start disabled; since tk2dButton ignores a tap while
        // disabled, their later effects show that the script enabled them after the up lever.
        down.GetComponent<tk2dButton>().enabled = handle.GetComponent<tk2dButton>().enabled = false;
        Assert.Equal(DorbeVan.TeldetixAdPostion.BOTTOM_LEFT, DorbeVan.banner);
        Assert.False(script.fan.GetComponent<Animator>().enabled || script.balls[0].GetComponent<Animator>().enabled);

        // Each round ends with the lines at the given stop; the first round also checks 6.27 right
        // after the up lever.
        foreach (var stop in new[] { 14.53f, 20.54f })
        {
            UnityHost.Tap(up);
            Assert.True(script.balls[0].GetComponent<Animator>().enabled);
            UnityHost.Step(2.1f);
            if (stop == 14.53f) Assert.Equal(new Vector3(6.27f, -1.26f, 0), script.Lines.transform.localPosition);
            UnityHost.Tap(down);
            Assert.False(script.balls[0].GetComponent<Animator>().enabled);
            // The first handle tap starts the fan, the first needle and the steam; a second tap
            // right away keeps the fan on, and a tap after 5.1 s stops the fan, the handle
            // animation and the particles.
            UnityHost.Tap(handle);
            Assert.True(script.fan.GetComponent<Animator>().enabled && script.needle1.GetComponent<Animator>().enabled);
            Assert.True(script.partical.GetComponent<ParticleSystem>().isPlaying);
            UnityHost.Tap(handle);
            Assert.True(script.fan.GetComponent<Animator>().enabled);
            UnityHost.Step(5.1f);
            UnityHost.Tap(handle);
            Assert.False(script.fan.GetComponent<Animator>().enabled || script.handal.GetComponent<Animator>().enabled);
            Assert.False(script.partical.GetComponent<ParticleSystem>().isPlaying);
            UnityHost.Step(2.1f);
            Assert.Equal(new Vector3(stop, -1.26f, 0), script.Lines.transform.localPosition);
        }
        Assert.Equal(new Vector3(0.28f, -0.91f, 0f), GameObject.Find("Ladder1 (1)").transform.localPosition);
        Assert.Equal(new Vector3(3.95f, 0.43f, 0f), script.nextButton.transform.localPosition);

        NextLoads(script.nextButton, 2.1f, "Scene4");
    }

    [Fact]
    public void OlderPathOffOnAndHandleTwiceRunsBothRoundsThenLoadsScene4()
    {
        var script = Build("DryCleaning");
        foreach (var stop in new[] { 6.27f, 14.53f })
        {
            UnityHost.Tap(script.OffBtn);
            Assert.True(script.balls[0].GetComponent<Animator>().enabled);
            UnityHost.Step(2.1f);
            Assert.Equal(new Vector3(stop, -1.26f, 0), script.Lines.transform.localPosition);
            UnityHost.Tap(script.OnBtn);
            Assert.False(script.balls[0].GetComponent<Animator>().enabled);
            UnityHost.Tap(script.handal);
            Assert.True(script.fan.GetComponent<Animator>().enabled && script.partical.GetComponent<ParticleSystem>().isPlaying);
            UnityHost.Step(3.1f);
            UnityHost.Tap(script.handal);
            Assert.False(script.fan.GetComponent<Animator>().enabled || script.partical.GetComponent<ParticleSystem>().isPlaying);
        }
        // After two rounds the later needles are shown and the first is hidden; 2.1 s more brings
        // the lines to 20.54 and the next button in.
        Assert.True(Shown("needle3") && Shown("needle4") && !script.needle1.activeSelf);
        UnityHost.Step(2.1f);
        Assert.Equal(new Vector3(20.54f, -1.26f, 0), script.Lines.transform.localPosition);
        Assert.Equal(new Vector3(3.95f, 0.43f, 0f), script.nextButton.transform.localPosition);

        NextLoads(script.nextButton, 2.1f, "Scene4");
    }
}

public class SprayTests
{
    [Fact]
    public void SprayingBothPiecesShowsTheLaddersAndButtonsThenLoadsScene6()
    {
        Open("Scene5");
        Effects("hit 1", "hit 11", "Spiral_02.1.2 Fairydust 1");
        // The spray holds the script and is also the drop target, so it needs its own collider.
        var spray = Make("Spray", typeof(Script5Scene), typeof(SpriteRenderer), typeof(BoxCollider));
        var script = spray.GetComponent<Script5Scene>();
        script.spray = spray;
        script.ladder = Sprite("Original-Leather-piece-");
        script.ladder1 = Sprite("Original-Leather-piece- (1)");
        script.animation1 = Sprite("animation1");
        script.animation2 = Sprite("animation2");
        script.whiteLadder = Sprite("whiteLadder");
        script.BlackLadder = Sprite("BlackLadder");
        script.btn1 = Button("btn1", spray, "btn1Fun");
        script.btn2 = Button("btn2", spray, "btn2Fun");
        // Both button colliders start off; UnityHost.Tap reaches only an enabled collider, so the
        // tap on btn1 works only after the script has enabled it.
        script.btn1.GetComponent<BoxCollider>().enabled = script.btn2.GetComponent<BoxCollider>().enabled = false;
        script.part1 = Make("part1", typeof(ParticleSystem));
        script.part2 = Make("part2", typeof(ParticleSystem));
        UnityHost.Step(2.1f);
        Assert.Equal(new Vector3(0.85f, 0.5f, 0f), script.ladder.transform.localPosition);
        Assert.False(script.whiteLadder.activeSelf || script.BlackLadder.activeSelf);

        // Drag needs the spray's collider enabled, and the drop turns it off, so the second drop
        // works only if the btn1 path turned it back on.
        UnityHost.Drag(script.ladder, spray);
        Assert.True(script.whiteLadder.activeSelf && script.animation1.activeSelf);
        Assert.False(spray.GetComponent<BoxCollider>().enabled);
        UnityHost.Step(5.1f);
        Assert.False(script.animation1.activeSelf);
        Assert.Equal(new Vector3(3.6f, -2.5f, 0f), script.btn1.transform.localPosition);
        UnityHost.Tap(script.btn1);
        UnityHost.Step(2.1f);
        // 2.1 s after btn1, the second piece is at the spray spot and the first has moved off to
        // the right, from x 0.85 to 5.76.
        Assert.Equal(new Vector3(0.85f, 0.5f, 0f), script.ladder1.transform.localPosition);
        Assert.Equal(new Vector3(5.76f, 0.5f, 0f), script.ladder.transform.localPosition);

        UnityHost.Drag(script.ladder1, spray);
        Assert.True(script.BlackLadder.activeSelf);
        UnityHost.Step(4.6f);
        Assert.Equal(new Vector3(3.6f, -2.5f, 0f), script.btn2.transform.localPosition);

        NextLoads(script.btn2, 2.1f, "Scene6");
    }
}
