/*
 * Runs one intro scene as a chain of timed tweens and callbacks. Awake slides the "BodyAndHen"
 * group in; iTween's completion callback calls CardWorking, whose own completion calls
 * CardWorking2. CardWorking2 swings the arm and schedules showDemand, which picks random dress,
 * color, texture and pocket indices into shared GameManager state. One second later showDemand2
 * reveals those choices and animates the "nextScene" object. Separately, Start launches
 * self-restarting coroutines for particles, blinking and wing flaps, plus looping cloud tweens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lcd_3 : MonoBehaviour
{
    /// <summary>
    /// Indexed by randDress, which only takes 0 or 1.
    /// </summary>
    public GameObject[] dress = new GameObject[3];
    /// <summary>
    /// Indexed by randclr, randclr + 1 and randclr2; randclr + 1 can reach 9, so at least ten
    /// colors are needed.
    /// </summary>
    public Color[] colors;
    int randclr, randclr2, randDress, randTxtur, randPocket;


    private void Awake()
    {
          Camera.main.aspect=1.5f;
          // Arrives at local x -17.3 after a half-second delay, then iTween calls CardWorking on
          // this object to continue the chain.
          iTween.MoveTo(GameObject.Find("BodyAndHen"), iTween.Hash
          ("x", -17.3f, 
          "easetype", iTween.EaseType.linear, 
          "speed", 400, 
          "delay", 0.5f, 
          "islocal", true, 
          "OnComplete", "CardWorking", 
          "OnCompleteTarget", this.gameObject));

          iTween.ScaleTo(GameObject.Find("BodyAndHen"), iTween.Hash
          ("x", 1f, 
         "y", 1f,
          "easetype",  iTween.EaseType.linear,  
          "speed", 400 ,  
          "delay", 2f));
    }

    /// <summary>
    /// Plays the particle trio, waits, plays the final burst, then starts a fresh copy of itself,
    /// so the cycle repeats every four seconds.
    /// </summary>
    IEnumerator ParticlesWorkingCo()
    {
        SharedClass1.SharedClass.particles("GudP1", "GudP2", "GudP3");
        yield return new WaitForSeconds(2f);
        SharedClass1.SharedClass.AudioPlay("Particle_Sound_1 (2)");
        GameObject.Find("GudFinal").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2f);
        StartCoroutine("ParticlesWorkingCo");
    }

    public void CardWorking()
    {
        iTween.MoveTo(GameObject.Find("BodyAndHen"), iTween.Hash
        ("x", -10.6f, 
         "y", -0.41f, 
         "easetype", iTween.EaseType.linear,  
          "islocal", true, 
           "speed", 1f,
            "OnComplete", "CardWorking2", 
            "OnCompleteTarget", this.gameObject));
    }

    public void CardWorking2()
    {
        // Disables the animator of the body numbered one above CharactersCount; for example, a
        // count of 3 bumps i to 4 and disables "body4".
        for (int i = 0; i <= 7; i++)
        {
            if (i == GameManager.Instance.CharactersCount)
            {
                i++;
                GameObject.Find("body" + i).GetComponent<Animator>().enabled = false;
            }
        }

        GameObject.Find("lcd").GetComponent<SpriteRenderer>().sortingLayerName = "layer1";
        // The three rotations are staggered with 0, 2 and 4 second delays, moving the arm to 58,
        // then 50, then 3 degrees; showDemand follows at 5 seconds.
        iTween.RotateTo(GameObject.Find("arm"), iTween.Hash("z", 58f, "easetype", iTween.EaseType.linear, "speed", 40f));

        iTween.RotateTo(GameObject.Find("arm"), iTween.Hash("z", 50f, "easetype", iTween.EaseType.linear, "speed", 40f, "delay", 2f));

        iTween.RotateTo(GameObject.Find("arm"), iTween.Hash("z", 3f, "easetype", iTween.EaseType.linear, "speed", 40f, "delay", 4f));

        Invoke("showDemand", 5f);
    }
    public void showDemand()
    {
        iTween.ScaleTo(GameObject.Find("popUp"), iTween.Hash("x", -1f,
        "y", 1f, "easetype", iTween.EaseType.linear, "speed", 2f));
        // This must run before showDemand2, which reads the indices chosen here and logs the
        // GameManager values stored here.
        GenerateRandomNumbers();
        Invoke("showDemand2", 1f);
    }
    public void showDemand2()
    {
        JumpToNextScene();
        dress[randDress].SetActive(true);
        dress[randDress].GetComponent<SpriteRenderer>().color = colors[randclr];

        GameObject.Find("tex" + randTxtur).GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("tex" + randTxtur).GetComponent<SpriteRenderer>().color = colors[randclr + 1];

        // With randPocket 4, this looks up "pocket11 (4)".
        GameObject.Find("pocket11 (" + randPocket + ")").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pocket11 (" + randPocket + ")").GetComponent<SpriteRenderer>().color = colors[randclr2];
    }
    /// <summary>
    /// Starts the looping background animations: particles, blinking, wing flaps, and two clouds
    /// tweening along x on loop.
    /// </summary>
    private IEnumerator Start()
    {
        StartCoroutine("ParticlesWorkingCo");
        iTween.MoveTo(GameObject.Find("clouds (1)"), iTween.Hash("x", 8.7, "easetype", "linear", "speed", 4f, "looptype", "loop"));

        StartCoroutine(eyeClose());
        StartCoroutine(wings());
        iTween.MoveTo(GameObject.Find("clouds"), iTween.Hash("x", 9.7, "easetype", "linear", "speed", 4f, "looptype", "loop"));

        yield return new WaitForSeconds(3f);
    }
    /// <summary>
    /// Shows the closed eye for 0.2 s, hides it for 1 s, then restarts itself, so the blink repeats
    /// every 1.2 s.
    /// </summary>
    IEnumerator eyeClose()
    {
        GameObject.Find("close-eye1").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("close-eye1").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1f);
        StartCoroutine(eyeClose());
    }
    /// <summary>
    /// Turns the wing to 45 degrees and back, then restarts itself, so each flap cycle takes 1.2 s.
    /// </summary>
    IEnumerator wings()
    {
        iTween.RotateTo(GameObject.Find("wing"), iTween.Hash("y", 45, "easetype", "linear", "time", 0.3f));
        yield return new WaitForSeconds(0.4f);
        iTween.RotateTo(GameObject.Find("wing"), iTween.Hash("y", 0, "easetype", "linear", "time", 0.3f));
        yield return new WaitForSeconds(0.8f);
        StartCoroutine(wings());
    }

    void GenerateRandomNumbers()
    {
        // Integer Random.Range excludes its maximum, so dress is 0–1, both colors are 0–8, and
        // texture and pocket are 1–9.
        randDress = Random.Range(0, 2);
        randclr = Random.Range(0, 9);
        randclr2 = Random.Range(0, 9);
        randTxtur = Random.Range(1, 10);
        randPocket = Random.Range(1, 10);

        // GameManager keeps 0-based indices, so a pocket roll of 4 is stored as pocketMatch 3;
        // texture works the same way.
        GameManager.Instance.dressMatch = randDress;
        GameManager.Instance.pocketMatch = randPocket - 1;
        GameManager.Instance.textureMatch = randTxtur - 1;
        GameManager.Instance.ColorMatch = randclr;

        print("RAndom Pocket is " + randPocket + " dress" + randDress + " colr " + randclr + " texture " + randTxtur);
    }

    private void JumpToNextScene()
    {
        Debug.Log("dress value" + GameManager.Instance.dressMatch);
        Debug.Log("pocket value" + GameManager.Instance.pocketMatch);
        Debug.Log("dress texture " + GameManager.Instance.textureMatch);
        Debug.Log("color value" + GameManager.Instance.ColorMatch);

        print("Next scene is called");

        // Eases nextScene to y -0.5 and makes it pulse in scale endlessly with pingPong looping.
        iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash(
            "y", -0.5f,
        "easetype", iTween.EaseType.easeInOutSine));

        iTween.ScaleTo(GameObject.Find("nextScene"), iTween.Hash(
            "x", 1.2,
             "y", 1.2,
            "easetype", iTween.EaseType.easeInOutBounce,
            "looptype", "pingPong"));

    }
}
