/*
 * Runs a sixteen-piece placement. Each time a collider enters this object's trigger, the piece
 * with the current number is revealed, and its "(1)" counterpart is hidden and disarmed. The next
 * counterpart then slides to local (4.59, 1, 0) with its collider armed. The piece field is the
 * only state carried between Start and OnTriggerEnter. The hit that takes piece past 16 swaps in
 * the completed ball and hides the numbered pieces, and a 25-second coroutine then slides in the
 * next button. SceneChange loads "Scene4" two seconds after its sound and effect start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene6Script : MonoBehaviour
{
    private int x;
    /// <summary>
    /// Number of the piece awaiting placement. String concatenation turns it into object names, so
    /// piece = 3 looks up "3" and "3 (1)".
    /// </summary>
    int piece = 1;


    void Start()
    {
        // Piece 1 is brought in here because OnTriggerEnter only brings in the next piece after a
        // hit, so nothing else would present the first piece.
        iTween.MoveTo(GameObject.Find("1 (1)"), iTween.Hash("position", new Vector3(4.59f, 1f, 0), "time", 1f, "easetype", "linear", "islocal", true));
        GameObject.Find("1 (1)").GetComponent<BoxCollider>().enabled = true;
        // The indicator appears 1.5 seconds in, after the 1-second move of piece 1 has ended.
        StartCoroutine(gestart());
    }
    /// <summary>
    /// Looks up "Indicator" by name on each call, so that object must stay active in the scene or
    /// GameObject.Find returns null.
    /// </summary>
    void gestureOn()
    {
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indicator").GetComponent<Animator>().enabled = true;
    }
    void gestureOff()
    {
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Indicator").GetComponent<Animator>().enabled = false;
    }
    IEnumerator gestart()
    {
        yield return new WaitForSeconds(1.5f);
        gestureOn();
    }
    void OnTriggerExist(Collider other)
    {
        Debug.Log("osh");
    }
    void OnTriggerEnter(Collider other)

    {
        // Hidden at once on a hit and shown again only if another piece is brought in.
        gestureOff();
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        Debug.Log(piece + " (1)");

       
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play() ;
        // Shows the placed piece and hides its counterpart. Disabling the counterpart's collider
        // keeps one piece from being counted twice.
        GameObject.Find("" + piece).GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("" + piece + " (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("" + piece + " (1)").GetComponent<BoxCollider>().enabled = false;

        piece++;
        // piece runs from 1 to 17. With piece = 16 the increment gives 17, so this branch is skipped
        // and the completion branch runs instead.
        if (piece <= 16)
        {

            iTween.MoveTo(GameObject.Find("" + piece + " (1)"), iTween.Hash("position", new Vector3(4.59f, 1f, 0), "time", 1f, "easetype", "linear", "islocal", true));
            // Arming only the presented piece's collider keeps a later piece from triggering ahead
            // of its turn.
            GameObject.Find("" + piece + " (1)").GetComponent<BoxCollider>().enabled = true;
            gestureOn();

        }
        if (piece >= 17)
        {
            GameObject.Find("Ball-Complete").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Ball-Light-color").GetComponent<SpriteRenderer>().enabled = false;
            // Once inactive, "smallPiece" can no longer be found by GameObject.Find.
            GameObject.Find("smallPiece").SetActive(false);
            iTween.MoveTo(GameObject.Find("FullNeedle"), iTween.Hash("position", new Vector3(-2.03f, 4.5f, 0), "time", 1f, "easetype", "linear", "islocal", true));
            GameObject.Find("FullNeedle").GetComponent<Animator>().enabled = true;
            GameObject.Find("Ball-Complete").GetComponent<Animator>().enabled = true;
            StartCoroutine(Scenewait());
            // Hides "1" through "16", the same names revealed one by one above.
            for (int x = 1; x < 17; x++)
            {
                GameObject.Find("" + x).GetComponent<SpriteRenderer>().enabled = false; 
            }
        }
    }
    /// <summary>
    /// Hides the indicator, waits 25 seconds, then slides "Next-Button-" to local (3.75, 0, 0) over
    /// 0.5 seconds.
    /// </summary>
    IEnumerator Scenewait()
    {
        gestureOff();
        yield return new WaitForSeconds(25f);
        iTween.MoveTo(GameObject.Find("Next-Button-"), iTween.Hash("position", new Vector3(3.75f, 0f, 0), "time", 0.5f, "easetype", "linear", "islocal", true));
    }
    void SceneChange()
    {
        GameObject.Find("click - button").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust 1").GetComponent<ParticleSystem>().Play();
        StartCoroutine(wait());
    }

    /// <summary>
    /// The 2-second wait lets the click and particle effect run before "Scene4" replaces this
    /// scene.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("Scene4");

    }

}
