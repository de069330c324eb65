/*
 * Drives two scripted steps, picked by the name of the object this script is on. On
 * colliderMeasur, the arriving MeasureInstrument is tweened into place. Then, depending on
 * GameManager.Instance.henCount, iTween OnComplete callbacks hand off to workSecond and
 * workSecond2, or to workForNext and workForNext2. On Machine, each dash entering the trigger is
 * revealed and counted in dotsCount. A threshold picked by GameManager.Instance.DressCount then
 * brings in nextScene and stops the needle, roller and machine sound. ParticlesWorkingCo loops
 * until it is stopped by name, and several methods start or stop it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class collider1 : MonoBehaviour
{


    /// <summary>
    /// Dash hits counted by this instance; nothing here resets it, so it keeps rising for the life
    /// of the component.
    /// </summary>
    int dotsCount;

    /// <summary>
    /// Set after the first counted dash, so dress_1 is scaled to 1 only once.
    /// </summary>
    bool dressScaled;

	void Start () 
	{
        // Opens the shared gate that the Machine branch checks before it counts a dash.
        GameManager.Instance.control = true;
        GameManager.Instance.colliderDotsCount = 0;
	}

    /// <summary>
    /// Unity runs this as a coroutine, and the 0.1 second wait means the checks below see the state
    /// a moment after contact.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);

        if(gameObject.transform.name == "colliderMeasur")
        {
            Debug.Log("in");
            if(col.gameObject.transform.name == "MeasureInstrument")
            {
                col.gameObject.GetComponent<Animator>().enabled = false;
                col.gameObject.GetComponent<BoxCollider>().enabled = false;

                yield return new WaitForSeconds(0.1f);
                col.gameObject.GetComponent<Drag>();
                
                yield return new WaitForSeconds(0.1f);
                SharedClass1.SharedClass.AudioPlay("That's great (1)");




                // henCount 0 leads on to workSecond2, which raises henCount, so the instrument's
                // next arrival takes the henCount 1 branch instead.
                if(GameManager.Instance.henCount == 0)
                {

                    iTween.MoveTo(col.gameObject, iTween.Hash("x",1.03f,"y",0.17f, "easetype", iTween.EaseType.linear, "islocal",true));
                    
                    yield return new WaitForSeconds(2f);
                    // The particle loop runs while the tape grows; workSecond stops it when the
                    // tape tween completes.
                    StartCoroutine("ParticlesWorkingCo");
              
                    iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 1.38f, "easetype", iTween.EaseType.linear,"OnComplete","workSecond", "OnCompleteTarget", gameObject));
                }


                else if(GameManager.Instance.henCount == 1)
                {
  
                    iTween.MoveTo(col.gameObject, iTween.Hash("x",-0.14f,"y", 1.18f, "easetype", iTween.EaseType.linear, "islocal",true));

                    iTween.RotateTo(col.gameObject, iTween.Hash("z",304f,"easetype", iTween.EaseType.linear,"islocal",true, "speed" , 50));

                    yield return new WaitForSeconds(2f);
                    StartCoroutine("ParticlesWorkingCo");

                    iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 1.38f, "easetype", iTween.EaseType.linear,"OnComplete","workForNext", "OnCompleteTarget", gameObject));
                }
            }
        }
            // This check sits outside the colliderMeasur block, so it runs for any object name and
            // passes only on Machine.
            if(gameObject.transform.name == "Machine" && col.gameObject.transform.tag == "dash" && GameManager.Instance.control)
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;

                // control stays closed for 0.5 seconds per counted dash. A dash entering in that
                // window is skipped and keeps its collider, so it can still count on a later
                // entry.
                GameManager.Instance.control = false;
                SharedClass1.SharedClass.StopAnim("dress_1");
              

                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                col.gameObject.GetComponent<SpriteRenderer>().enabled = true;


                yield return new WaitForSeconds(0.5f);
                GameManager.Instance.control = true;
                

                if(!dressScaled)
                {
                    iTween.ScaleTo(GameObject.Find("dress_1"), iTween.Hash("x",1f,"y",1f, "easetype", iTween.EaseType.linear));
                    
                    dressScaled = true;
                }

            

                dotsCount ++;
                Debug.Log("" + dotsCount);


              

                // DressCount 0 needs 55 dashes, and 1 or 2 needs 60; any other value counts dashes
                // with no ending. Example: with DressCount 0, the 55th hit runs the block below,
                // and every later hit runs it again.
                if(GameManager.Instance.DressCount == 0)
                {
                    
               

                    if( dotsCount >= 55)
                    {
                        iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", -2f, "easetype", iTween.EaseType.easeInOutSine));
                        iTween.ScaleTo(GameObject.Find("nextScene"), iTween.Hash("x", 1.2f, "y", 1.2f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));

                        if(dotsCount > 53)
                        {
               
                            iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear));
                            // Removing Drag from dress_1 stops the player moving it before it is
                            // tweened to its final local spot.
                            Destroy(GameObject.Find("dress_1").GetComponent<Drag>());
                            yield return new WaitForSeconds(0.2f);
                            iTween.Stop(GameObject.Find("needal"));
                            iTween.Stop(GameObject.Find("Roller"));
                            SharedClass1.SharedClass.AudioStop("sewing machine (1)");
                            iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", -0.05f, "y", -0.12f, "easetype", iTween.EaseType.linear, "islocal" , true, "time" , 0.05f));

                        }
                    }
                }
                else if(GameManager.Instance.DressCount ==  1 || GameManager.Instance.DressCount == 2)
                {
                  


                    if( dotsCount >= 60)
                    {
                        // Stopping by name also ends the copies that ParticlesWorkingCo restarts
                        // by name.
                        StopCoroutine("ParticlesWorkingCo");

                        Destroy(GameObject.Find("dress_1").GetComponent<Drag>());
                        iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", 0.5f, "easetype", iTween.EaseType.easeInOutSine));
                        iTween.ScaleTo(GameObject.Find("nextScene"), iTween.Hash("x", 1.2f, "y", 1.2f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));
                        // From the 62nd hit on, the machine stops after a 2 second wait, and
                        // dress_1 is moved to its final position.
                        if(dotsCount > 61)
                        {
                                Destroy(GameObject.Find("dress_1").GetComponent<Drag>());
                                yield return new WaitForSeconds(2f);
                                iTween.Stop(GameObject.Find("needal"));
                                iTween.Stop(GameObject.Find("Roller"));
                                SharedClass1.SharedClass.AudioStop("sewing machine (1)");
                                iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", -0.05f, "y", -0.12f, "easetype", iTween.EaseType.linear, "islocal" , true, "time" , 0.05f));
                        }
                    }
                }

            }
     

     
	}

    /// <summary>
    /// Called by iTween when the tape finishes growing in the henCount 0 branch. The instrument's
    /// collider is turned off while 38 grows and the tape shrinks. The instrument leaves after a 2
    /// second delay and calls workSecond2 on arrival.
    /// </summary>
    public void workSecond()
    {
        SharedClass1.SharedClass.AudioPlay("outstanding (1)");

        GameObject.Find("MeasureInstrument").GetComponent<BoxCollider>().enabled = false;
        iTween.ScaleTo(GameObject.Find("38"), iTween.Hash("x", 2f, "y", 2f, "easetype", iTween.EaseType.linear, "time" , 1f));
        iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 0.7f,"easetype", iTween.EaseType.linear, "islocal" , true));
        StopCoroutine("ParticlesWorkingCo");


        iTween.MoveTo(GameObject.Find("MeasureInstrument"), iTween.Hash("x", 3.42f, "y",0.55f, "easetype",iTween.EaseType.linear, "islocal",true, "OnComplete" , "workSecond2", "speed", 100f,"OnCompleteTarget", gameObject,"delay" , 2f));
    }

    /// <summary>
    /// Ends the first measurement: 38 is rotated and squashed away, particles restart, the
    /// instrument can be touched again, and henCount rises so the next arrival uses the second
    /// branch.
    /// </summary>
    public void workSecond2()
    {
        SharedClass1.SharedClass.StopAnim("38");
        iTween.RotateTo(GameObject.Find("38"), iTween.Hash("z",1f ,"easetype", iTween.EaseType.linear,"islocal",true, "speed" , 50, "delay", 0.2f));
        iTween.ScaleTo(GameObject.Find("38"), iTween.Hash("x", 0f , "easetype", iTween.EaseType.linear, "islocal" , true, "speed" , 100, "delay" , 2f));

        StartCoroutine("ParticlesWorkingCo");

        GameObject.Find("MeasureInstrument").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("MeasureInstrument").GetComponent<Drag>();
        GameManager.Instance.henCount ++;

    }

    /// <summary>
    /// The second-measurement counterpart of workSecond, acting on 28; it leaves the instrument's
    /// collider as it is and hands off to workForNext2.
    /// </summary>
    public void workForNext()
    {
        SharedClass1.SharedClass.AudioPlay("outstanding (1)");

        iTween.ScaleTo(GameObject.Find("28"), iTween.Hash("x", 2f, "y", 2f, "easetype", iTween.EaseType.linear, "time" , 1f));
        iTween.ScaleTo(GameObject.Find("tape"), iTween.Hash("x", 0.7f,"easetype", iTween.EaseType.linear, "islocal" , true));

        StopCoroutine("ParticlesWorkingCo");

        iTween.RotateTo(GameObject.Find("MeasureInstrument"), iTween.Hash("z",230f,"easetype", iTween.EaseType.linear,"islocal",true, "speed" , 50));
        iTween.MoveTo(GameObject.Find("MeasureInstrument"), iTween.Hash("x", 3.42f, "y",0.55f, "easetype",iTween.EaseType.linear, "islocal",true, "OnComplete" , "workForNext2","OnCompleteTarget", gameObject,"delay" , 2f));
    }

    /// <summary>
    /// Brings nextScene in to y -0.5 with a ping-pong pulse and clears 28; henCount is not changed
    /// here.
    /// </summary>
    public void workForNext2()
    {
 
        iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", -0.5f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.ScaleTo(GameObject.Find("nextScene"), iTween.Hash("x", 1.2f, "y", 1.2f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));


        SharedClass1.SharedClass.StopAnim("28");
        iTween.RotateTo(GameObject.Find("28"), iTween.Hash("z",1f ,"easetype", iTween.EaseType.linear,"islocal",true, "speed" , 50,"delay", 0.2f));
        iTween.ScaleTo(GameObject.Find("28"), iTween.Hash("x",0f ,"easetype", iTween.EaseType.linear,"islocal",true, "speed" , 100,"delay" , 2f));
 
   
    }

  
    
	void Update () 
	{
	}

    /// <summary>
    /// Each cycle plays the sound and particles, waits 2 seconds, plays CompltPartical, waits 2
    /// more, then starts a fresh copy by name. It therefore repeats every 4 seconds until a
    /// StopCoroutine with this name ends it.
    /// </summary>
    IEnumerator ParticlesWorkingCo()
    {



        SharedClass1.SharedClass.AudioPlay("Particle_Sound_1 (1)");

        SharedClass1.SharedClass.particles("GudP1","GudP2","GudP3");

  

        yield return new WaitForSeconds (2f);

        GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds (2f);

        StartCoroutine("ParticlesWorkingCo");
    }
}
