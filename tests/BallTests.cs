/*
 * Plays through the marking and cutting parts of Scene4 and the assembly and stitching parts of
 * Scene6 as a player would. Each fact opens the scene through Scenes, builds the named objects,
 * wires the script's fields, then alternates UnityHost.Drag or Tap with UnityHost.Step on
 * simulated time. Waits are picked just before and just after a delay, so a pair of assertions
 * pins when a change happens. Most facts end by tapping the next button and checking the scene
 * that loads.
 */
using System;
using UnityEngine;
using Xunit;
using static Scenes;

public class MarkingTests
{
    [Fact]
    public void PenMarksFourStepsInOrderThenTheCutterIsOn()
    {
        Open("Scene4");
        Effects("Gud (1)");
        var ladder = Make("Ladder", typeof(Scence4Script), typeof(BoxCollider));
        var script = ladder.GetComponent<Scence4Script>();
        script.MainLadder = ladder;
        var pens = new[] { typeof(Scene4Pen1), typeof(scene4pen2), typeof(scene4pen3), typeof(scene4pen4) };
        var steps = new GameObject[4];
        var pieces = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            steps[i] = Sprite("animation" + (i + 1));
            steps[i].AddComponent(pens[i]);
            pieces[i] = Sprite("smallPiece" + (i + 1));
        }
        (script.animation1, script.animation2, script.animation3, script.animation4) = (steps[0], steps[1], steps[2], steps[3]);
        (script.smallPiece1, script.smallPiece2, script.smallPiece3, script.smallPiece4) = (pieces[0], pieces[1], pieces[2], pieces[3]);
        script.MainCutter = Sprite("Cutter");
        // The cutter's collider starts off, so the last check shows that the marking script
        // switched it on.
        script.MainCutter.GetComponent<BoxCollider>().enabled = false;
        var pen = Sprite("pen");
        // 2.1 s runs 105 frames, so Start and anything it delays by up to about two seconds have
        // run before the checks.
        UnityHost.Step(2.1f);
        Assert.True(Shown("Indicator"));
        Assert.Equal("GesAnimation", GameObject.Find("Indicator").GetComponent<Animator>().state);
        Assert.False(steps[0].activeSelf || pieces[0].activeSelf);

        for (int i = 0; i < 4; i++)
        {
            // Drag reaches both objects only while both are active and both colliders are enabled,
            // so each round depends on the ladder's collider being back on at the end of the one
            // before.
            UnityHost.Drag(pen, ladder);
            Assert.True(steps[i].activeSelf && steps[i].GetComponent<Animator>().enabled);
            Assert.False(Shown("pen") || Shown("Indicator") || ladder.GetComponent<BoxCollider>().enabled);
            var spot = Sprite("spot " + i);
            // The spot's renderer is turned off first, so the check after the drop tells whether
            // the drop onto the step showed it.
            spot.GetComponent<SpriteRenderer>().enabled = false;
            UnityHost.Drag(spot, steps[i]);
            Assert.True(Shown("spot " + i));
            // A wait of 5.9 s and then 2.2 s more places the piece's reveal between about 5.9 and
            // 8.1 s after the spot was dropped.
            UnityHost.Step(5.9f);
            Assert.False(pieces[i].activeSelf);
            UnityHost.Step(2.2f);
            Assert.True(pieces[i].activeSelf && ladder.GetComponent<BoxCollider>().enabled);
            Assert.False(steps[i].activeSelf);
            // i < 3 expects the pen to be usable again after the first three rounds and left off
            // after the fourth.
            Assert.Equal(i < 3, pen.GetComponent<SpriteRenderer>().enabled && pen.GetComponent<BoxCollider>().enabled);
        }
        Assert.True(script.MainCutter.GetComponent<BoxCollider>().enabled);
        Assert.Equal(new Vector3(4.258f, -1.948f, 0), pen.transform.localPosition);
    }
}

public class CuttingTests
{
    [Fact]
    public void CutterCutsFourPiecesThenTheNextButtonLoadsScene5()
    {
        Open("Scene4");
        Effects("Gud (1)", "hit 1", "Spiral_02.1.2 Fairydust 1");
        var ladder = Make("Ladder", typeof(Scene4MajorCutterScriipt), typeof(BoxCollider));
        var script = ladder.GetComponent<Scene4MajorCutterScriipt>();
        script.MainLadder = ladder;
        var cutters = new GameObject[4];
        var pieces = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            cutters[i] = Sprite("cutter" + (i + 1));
            cutters[i].AddComponent<Scene4cutter1>();
            pieces[i] = Sprite("Leather-piece-" + (i + 1));
            // The piece animators start disabled, so seeing them on after the wait shows the
            // script started them.
            pieces[i].GetComponent<Animator>().enabled = false;
        }
        (script.cutter1, script.cutter2, script.cutter3, script.cutter4) = (cutters[0], cutters[1], cutters[2], cutters[3]);
        var cutter = Sprite("Cutter");
        var next = Button("Next-Button-", Make("Loader", typeof(SceneLoader)), "NextScene");
        UnityHost.Step(0.1f);
        Assert.False(cutters[0].activeSelf);

        for (int i = 0; i < 4; i++)
        {
            // The cutter is put back at the origin each round, so its expected place after the
            // drop shows the script moved it.
            cutter.transform.position = new Vector3(0, 0, 0);
            UnityHost.Drag(cutter, ladder);
            Assert.True(cutters[i].activeSelf && cutters[i].GetComponent<Animator>().enabled);
            Assert.False(Shown("Cutter") || ladder.GetComponent<BoxCollider>().enabled);
            Assert.Equal(new Vector3(4.34f, 1.26f, 0f), cutter.transform.position);
            var mark = Sprite("mark " + i);
            UnityHost.Drag(mark, cutters[i]);
            Assert.False(mark.GetComponent<SpriteRenderer>().enabled || mark.GetComponent<BoxCollider>().enabled);
            UnityHost.Step(5.1f);
            Assert.True(pieces[i].GetComponent<Animator>().enabled);
            UnityHost.Step(2f);
            Assert.False(cutters[i].activeSelf);
            Assert.Equal(i < 3, ladder.GetComponent<BoxCollider>().enabled && cutter.GetComponent<BoxCollider>().enabled);
        }
        UnityHost.Step(0.5f);
        Assert.Equal(new Vector3(3.91f, 0, 0), next.transform.localPosition);
        // Both colliders are forced on and the cutter is dropped a fifth time; no cutter step may
        // appear once all four are used.
        ladder.GetComponent<BoxCollider>().enabled = cutter.GetComponent<BoxCollider>().enabled = true;
        UnityHost.Drag(cutter, ladder);
        Assert.False(Array.Exists(cutters, c => c.activeSelf));

        NextLoads(next, 2.1f, "Scene5");
        Assert.False(next.GetComponent<tk2dButton>().enabled);
    }
}

public class AssemblyTests
{
    [Fact]
    public void SixteenPiecesMakeTheBallAndTheNextButtonComesAfter25Seconds()
    {
        Open("Scene6");
        Effects("Gud", "Spiral_02.1.2 Fairydust 1");
        var ball = Make("Ball", typeof(Scene6Script), typeof(BoxCollider));
        // The array has seventeen slots so that index i matches the names "i" and "i (1)"; slot 0
        // stays null.
        var pieces = new GameObject[17];
        for (int i = 1; i <= 16; i++)
        {
            Sprite("" + i).GetComponent<SpriteRenderer>().enabled = false;
            pieces[i] = Sprite(i + " (1)");
            pieces[i].GetComponent<BoxCollider>().enabled = false;
        }
        Sprite("Ball-Complete").GetComponent<SpriteRenderer>().enabled = false;
        Sprite("Ball-Light-color");
        var smallPiece = Sprite("smallPiece");
        var needle = Sprite("FullNeedle");
        needle.GetComponent<Animator>().enabled = false;
        var next = Button("Next-Button-", ball, "SceneChange");
        UnityHost.Step(1.1f);
        Assert.Equal(new Vector3(4.59f, 1f, 0), pieces[1].transform.localPosition);

        for (int i = 1; i <= 16; i++)
        {
            // Each piece is dropped twice in a row, and the checks still expect only this piece
            // placed and the next one readied.
            UnityHost.Drag(pieces[i], ball);
            UnityHost.Drag(pieces[i], ball);
            // Outline i is expected shown for 1 to 15; at 16 it is expected hidden, as the
            // finished ball takes over.
            Assert.Equal(i < 16, Shown("" + i));
            Assert.False(Shown(i + " (1)") || pieces[i].GetComponent<BoxCollider>().enabled);
            if (i < 16) Assert.True(pieces[i + 1].GetComponent<BoxCollider>().enabled);
            UnityHost.Step(1.1f);
            if (i < 16) Assert.Equal(new Vector3(4.59f, 1f, 0), pieces[i + 1].transform.localPosition);
        }
        Assert.True(Shown("Ball-Complete") && needle.GetComponent<Animator>().enabled);
        Assert.False(Shown("Ball-Light-color") || smallPiece.activeSelf || Shown("1"));
        // Counting the 1.1 s from the last round, the button is not yet in place 24.6 s after the
        // last drop and is in place at 25.6 s.
        UnityHost.Step(23.5f);
        Assert.NotEqual(new Vector3(3.75f, 0f, 0), next.transform.localPosition);
        UnityHost.Step(1f);
        Assert.Equal(new Vector3(3.75f, 0f, 0), next.transform.localPosition);

        UnityHost.Tap(next);
        UnityHost.Step(2.1f);
        Assert.Equal("Scene4", Loaded);
    }
}

public class StitchingTests
{
    [Fact]
    public void NeedleShowsEachStripAndStopsAfterTheLastThenLoadsScene3()
    {
        Open("Scene6");
        Effects("hit 1", "Spiral_02.1.2 Fairydust 1");
        // A banner is shown first, so the null seen after Start shows that the scene hid it.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
        var needle = Sprite("FullNeedle");
        needle.AddComponent<Scene62ndCollder>();
        var next = Button("Next-Button-", needle, "SceneChange");
        UnityHost.Step(0.1f);
        Assert.Null(DorbeVan.banner);

        for (int i = 1; i <= 20; i++)
        {
            var strip = Sprite("whitestrip (" + i + ")");
            strip.GetComponent<SpriteRenderer>().enabled = false;
            UnityHost.Drag(strip, needle);
            Assert.True(Shown(strip.name));
        }
        // 1.4 s after the last strip the needle's animator is on, and by 2.6 s it is off with the
        // next button in place.
        UnityHost.Step(1.4f);
        Assert.True(needle.GetComponent<Animator>().enabled);
        UnityHost.Step(1.2f);
        Assert.False(needle.GetComponent<Animator>().enabled);
        Assert.Equal(new Vector3(3.69f, 0.55f, 0), next.transform.localPosition);

        NextLoads(next, 2.1f, "Scene3");
    }
}
