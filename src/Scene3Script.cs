/*
 * Runs a step-by-step machine scene in which lever and handle presses each advance their own
 * counter, start or stop animators and particle effects, slide the Lines object further along with
 * iTween, and switch on the one control that should be pressed next. Each handler switches off its
 * own tk2dButton first, and another handler or a timed coroutine switches it back on, so the
 * buttons only allow one order of presses. In the _New handlers the order runs lever up, lever
 * down, handle, handle, and this repeats once. The second pass ends by sliding the next button
 * into view, and NextScene loads Scene4 after a 2 second pause.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Scene3Script : MonoBehaviour {
    public GameObject OnBtn;
    public GameObject OffBtn;
    public GameObject Lines;


    public GameObject fan;
    public GameObject handal;
    public GameObject needle1;
    public GameObject needl2;
    public GameObject needle3;
    public GameObject needle4;
    /// <summary>
    /// Step number read by DryCleaning; powerOn sets it to 1 on its first call.
    /// </summary>
    int click;

    public GameObject[] balls;
    public GameObject nextButton;
    public GameObject partical;
    /// <summary>
    /// Starts at 1 and is set to 2 at the end of every powerOn, so powerOn and powerOff take their
    /// first branch only until powerOn has run once.
    /// </summary>
    int counter = 1;
    /// <summary>
    /// Each counts the calls of its handler: counter_1 for drybutton_New, counter_2 for powerOn_new
    /// and counter_3 for poweroff_New. After the last handled value (4, 2 and 2), a call runs only
    /// the steps that sit outside the count checks.
    /// </summary>
    public int counter_1, counter_2, counter_3;

    // Use this for initialization
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_LEFT);
        // Scene objects start from the stopped state, since their Animators and particle systems
        // may be set to run on load.
        all_falses();
    }
    /// <summary>
    /// Also called at handle presses 2 and 4 to halt the machine. GameObject.Find returns null for
    /// a missing or inactive "Steam" object, which would throw here.
    /// </summary>
    void all_falses()
    {
        BallOff();
        fan.GetComponent<Animator>().enabled = false;
        handal.GetComponent<Animator>().enabled = false;
        needle1.GetComponent<Animator>().enabled = false;
        needl2.GetComponent<Animator>().enabled = false;
        GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
        partical.GetComponent<ParticleSystem>().Stop();
    }

    void BallsOn()
    {

        // With an empty balls array, this and BallOff do nothing.
        for (int i = 0; i < balls.Length; i++)
        {
            balls[i].GetComponent<Animator>().enabled = true;
        }

    }

    void BallOff()
    {

        for (int i = 0; i < balls.Length; i++)
        {
            balls[i].GetComponent<Animator>().enabled = false;
        }

    }


    /// <summary>
    /// Steps the machine through click states 1 to 4, where each call handles one state and
    /// advances it. States 1 and 3 re-enable the handle after 3 seconds and state 2 at once;
    /// state 4 locks the buttons and slides the lines and next button into their final places.
    /// </summary>
    void DryCleaning()
    {
        GameObject.Find("Circle-handle").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("handlo part").GetComponent<ParticleSystem>().Play();

        if (click == 1)
        {
            Debug.Log("clicl1");

            fan.GetComponent<Animator>().enabled = true;
            handal.GetComponent<Animator>().enabled = true;
            needle1.GetComponent<Animator>().enabled = true;
            needl2.GetComponent<Animator>().enabled = true;
            GameObject.Find("handlo part").GetComponent<ParticleSystem>().Play();
            StartCoroutine(handleWait());
            partical.GetComponent<ParticleSystem>().Play();
            click = 2;

            return;
        }
        if (click == 2)
        {
            Debug.Log("clicl2");
            partical.GetComponent<ParticleSystem>().Stop();
            fan.GetComponent<Animator>().enabled = false;
            handal.GetComponent<Animator>().enabled = false;
            // The first needle pair is deactivated and the second pair's sprites are shown in its
            // place, and state 3 animates that second pair.
            needle1.SetActive(false);
            needl2.SetActive(false);
            needle3.GetComponent<SpriteRenderer>().enabled = true;
            needle4.GetComponent<SpriteRenderer>().enabled = true;
            OffBtn.GetComponent<tk2dButton>().enabled = true;
            click = 3;
            GameObject.Find("Circle-handle").GetComponent<tk2dButton>().enabled = true;

            return;
        }
        if (click == 3)
        {
            StartCoroutine(handleWait());
            Debug.Log("clicl3");
            fan.GetComponent<Animator>().enabled = true;
            handal.GetComponent<Animator>().enabled = true;
            needle3.GetComponent<Animator>().enabled = true;
            needle4.GetComponent<Animator>().enabled = true;
            partical.GetComponent<ParticleSystem>().Play();
            click = 4;
            return;
        }
        if (click == 4)
        {
            partical.GetComponent<ParticleSystem>().Stop();
            Debug.Log("clicl4");
            fan.GetComponent<Animator>().enabled = false;
            handal.GetComponent<Animator>().enabled = false;
            needle3.GetComponent<Animator>().enabled = false;
            needle4.GetComponent<Animator>().enabled = false;
            OnBtn.GetComponent<tk2dButton>().enabled = false;
            OffBtn.GetComponent<tk2dButton>().enabled = false;
            handal.GetComponent<tk2dButton>().enabled = false;
            // These are the same end positions that drybutton_New uses at its fourth press.
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(20.54f, -1.26f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(3.95f, 0.43f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));

            return;
        }

    }
    IEnumerator handleWait()
    {
        yield return new WaitForSeconds(3f);
        // Looks up the handle by name each time, so it must still be active after the 3 seconds.
        GameObject.Find("Circle-handle").GetComponent<tk2dButton>().enabled = true;
    }
    public void powerOn_new()
    {
        GameObject.Find("Liver-Up-").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hit 11").GetComponent<ParticleSystem>().Play();

        GameObject.Find("Liver-Up-").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Liver-Down-").GetComponent<SpriteRenderer>().enabled = true;
        // Counter example: on the first press counter_2 becomes 1, the balls start and Lines moves
        // to x 6.27. On the second press it becomes 2 and the ladder moves instead, while Lines
        // stays where drybutton_New left it.
        counter_2++;
        if (counter_2 == 1)
        {
            BallsOn();
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            // Down lever is enabled last, so poweroff_New is the only lever action available next.
            GameObject.Find("Liver-Down-").GetComponent<tk2dButton>().enabled = true;

        }
        if (counter_2 == 2)
        {
            BallsOn();

            iTween.MoveTo(GameObject.Find("Ladder1 (1)"), iTween.Hash("position", new Vector3(0.28f, -0.91f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("Liver-Down-").GetComponent<tk2dButton>().enabled = true;
        }

    }

    //power on click
    public void powerOn()
    {
        GameObject.Find("Liver-Down-").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hit 11").GetComponent<ParticleSystem>().Play();

        // Both branches show the off sprite and lock the on button; only the first sets click to
        // 1.
        if (counter == 1)
        {
            Debug.Log("on1");
            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<tk2dButton>().enabled = false;
            click = 1;
        }
        if (counter == 2)
        {
            Debug.Log("clicken 2nd time");

            BallOff();
            OffBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<SpriteRenderer>().enabled = false;
            OnBtn.GetComponent<tk2dButton>().enabled = false;
            BallOff();
        }

        // Set after the branches, so the first call takes the counter == 1 branch and every later
        // call takes the second.
        counter = 2;
    }

    //Power off func
    public void poweroff_New()
    {
        GameObject.Find("Liver-Down-").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hit 1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Liver-Up-").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Liver-Down-").GetComponent<SpriteRenderer>().enabled = false;
        counter_3++;
        // Both counts do the same thing, stopping the balls and unlocking the handle so
        // drybutton_New can run next. From count 3 on, only the lever swap and effect run.
        if (counter_3 == 1)
        {
            BallOff();
            GameObject.Find("Circle-handle").GetComponent<tk2dButton>().enabled = true;
        }
        if (counter_3 == 2)
        {
            BallOff();
            GameObject.Find("Circle-handle").GetComponent<tk2dButton>().enabled = true;
        }
    }
    public void powerOff()
    {
        GameObject.Find("Liver-Up-").GetComponent<tk2dButton>().enabled = false;
        // The sound and the "hit 1" effect play on every call, before the counter check.
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hit 1").GetComponent<ParticleSystem>().Play();

        if (counter == 1)
        {
            Debug.Log("off1");
            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<tk2dButton>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            OnBtn.GetComponent<tk2dButton>().enabled = false;
            // Lines goes to x 6.27 on the first power off and to x 14.53 on later ones, matching
            // the first two Lines stops in the _New handlers.
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(6.27f, -1.26f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());

        }
        if (counter == 2)
        {
            Debug.Log("off2");

            BallsOn();
            OffBtn.GetComponent<SpriteRenderer>().enabled = false;
            OffBtn.GetComponent<tk2dButton>().enabled = false;
            OnBtn.GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(waiting());
        }

    }
    /// <summary>
    /// Re-enables the on button after 2 seconds, the same length as the Lines slide
    /// started just before.
    /// </summary>
    IEnumerator waiting()
    {
        yield return new WaitForSeconds(2f);
        OnBtn.GetComponent<tk2dButton>().enabled = true;
    }

    public void NextScene()
    {
        // Effects start at once, and the scene change waits in Scenewait so that they can be seen.
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("hittt").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        StartCoroutine(Scenewait());
    }
    IEnumerator Scenewait()
    {
        yield return new WaitForSeconds(2f);
        // Shown right before the load, so it appears at the change from this scene to the next.
        DorbeVan.ShowInterstitial(); 
    // Loading by name requires "Scene4" to be in the build's scene list.
    SceneManager.LoadScene("Scene4");
    }
    public void drybutton_New()
    {
        GameObject.Find("Circle-handle").GetComponent<tk2dButton>().enabled = false;
        // Incremented before the coroutine starts, so drybutton_New_P reads the new count.
        // Example: the third press makes it 3 and runs the second machine cycle.
        counter_1++;
        StartCoroutine(drybutton_New_P());
    }
    IEnumerator drybutton_New_P()
    {
        // These are separate ifs, not else-ifs, so after a 5 second wait the later checks run
        // again on the current counter_1. The handle stays locked during the wait, so
        // drybutton_New cannot raise the count in the meantime.
        if (counter_1==1)
        {
            fan.GetComponent<Animator>().enabled = true;
            handal.GetComponent<Animator>().enabled = true;
            needle1.GetComponent<Animator>().enabled = true;
            needl2.GetComponent<Animator>().enabled = true;
            GameObject.Find("handlo part").GetComponent<ParticleSystem>().Play();
            partical.GetComponent<ParticleSystem>().Play();
            // Machine runs for 5 seconds before the handle can be pressed to stop it.
            yield return new WaitForSeconds(5f);
            GameObject.Find("Circle-handle").GetComponent<tk2dButton>().enabled = true;
        }
        if (counter_1==2)
        {
            all_falses();
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(14.53f, -1.26f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            // Only the up lever is enabled, so the next step is the second powerOn_new.
            GameObject.Find("Liver-Up-").GetComponent<tk2dButton>().enabled =true;
        }
        if (counter_1==3)
        {
            fan.GetComponent<Animator>().enabled = true;
            handal.GetComponent<Animator>().enabled = true;
            needle1.GetComponent<Animator>().enabled = true;
            needl2.GetComponent<Animator>().enabled = true;
            GameObject.Find("handlo part").GetComponent<ParticleSystem>().Play();
            partical.GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(5f);
            GameObject.Find("Circle-handle").GetComponent<tk2dButton>().enabled = true;

        }
        if (counter_1==4)
        {
            all_falses();
            // Final Lines stop at x 20.54, which completes the stops at 6.27 and 14.53. The next
            // button slides in over the same 2 seconds, and it then leads to NextScene.
            iTween.MoveTo(Lines, iTween.Hash("position", new Vector3(20.54f, -1.26f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(nextButton, iTween.Hash("position", new Vector3(3.95f, 0.43f, 0f), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
    }

}
