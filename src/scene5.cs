/*
 * Runs one Unity scene that handles two dress-colouring steps. The step is picked from
 * GameManager.Instance.SceneNo at start-up, and the coroutine Start lays out the sprites and UI
 * buttons for it. UI buttons pass an index from 0 to 9 into one of the three click handlers. Each
 * handler stores the choice in GameManager and tints sprites from the colors palette. OnMouseDown
 * then checks the clicked object's name to close the current step, slide the next panel in and
 * start the shared particle coroutine. Scene objects are looked up by exact name with
 * GameObject.Find, so the scene's object names must match the strings used here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class scene5 : MonoBehaviour
{
   

    /// <summary>
    /// Palette indexed by button number. Every loop and handler reads colors[0] to colors[9], so
    /// the array needs at least ten entries.
    /// </summary>
    public Color32[] colors;
    [Space]

    public GameObject[] pokets_Array;
    // Use this for initialization
    IEnumerator Start()
    {
       // Unity runs an IEnumerator Start as a coroutine, which is what allows the 0.1 s pause in
       // the SceneNo 5 branch. The banner call is given the bottom-centre position.
       DorbeVan.ShowAddBanner(BannerAdPostion.BOTTOM_CENTER);
        // Fixing the camera aspect at 3:2 stops it from following the window's own ratio, so the
        // fixed world positions used below frame the same way on any screen.
        Camera.main.aspect = 3f / 2f;
        
        // Paints the ten Button0 images, indices 0 to 9, from the palette. Working later reads a
        // button's colour back by the same index, so button i and colors[i] must stay paired.
        for (int i = 0; i <= 9; i++)
        {
            GameObject.Find("Button0 (" + i + ")").GetComponent<Image>().color = colors[i];
        }
        // Turns on circles 1 to 6. The SceneNo 6 branch below turns off circles 1 to 7 again.
        for (int i = 1; i < 7; i++)
        {
            GameObject.Find("White_circle_" + i).GetComponent<SpriteRenderer>().enabled = true;
        }
        
        
        // Any SceneNo other than 5 or 6 skips both branches and keeps only the shared setup above.
        if (GameManager.Instance.SceneNo == 5)
        {
            // A 0.01 s tween amounts to a near-instant jump. "islocal" makes x relative to the
            // parent of lcd.
            iTween.MoveTo(GameObject.Find("lcd"), iTween.Hash("x", -7f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
            // The pocketCount index must lie inside pokets_Array, or the lookup throws.
            GameObject.Find("Main").GetComponent<scene5>().pokets_Array[GameManager.Instance.pocketCount].gameObject.SetActive(true);
            GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = false;
            // Turns on the collider that lets dress_1 take mouse input. The Drag component is
            // added later, when Ok is pressed.
            GameObject.Find("dress_1").GetComponent<BoxCollider>().enabled = true;
            // The 0.1 s wait outlasts the 0.01 s tween, so dress_1 has already reached local (0,
            // 0) when the pocket is parented to it. Assigning transform.parent keeps the pocket's
            // world position, and from then on it moves with the dress.
            yield return new WaitForSeconds(0.1f);
            pokets_Array[GameManager.Instance.pocketCount].transform.parent = GameObject.Find("dress_1").transform;
        }
        else if (GameManager.Instance.SceneNo == 6)
        {
            // This tween has no "islocal" key, so x -3.39 and y 2.77 are world coordinates.
            iTween.MoveTo(GameObject.Find("lcd"), iTween.Hash("x", -3.39, "y", 2.77, "easetype", iTween.EaseType.linear, "time", 0.01));
            iTween.MoveTo(GameObject.Find("dress_1"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
            // Hides circles 1 to 7, including circle 7, which the shared loop never turned on.
            for (int i = 1; i <= 7; i++)
            {
                GameObject.Find("White_circle_" + i).GetComponent<SpriteRenderer>().enabled =false;
            }
            // Paints the second button row. Counting down gives the same result as counting up,
            // because each index is written only once.
            for (int i =9; i >= 0; i--)
            {
                GameObject.Find("Button1 (" + i + ")").GetComponent<Image>().color = colors[i];
            }


        }
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Handles a pick in the first palette. It plays the click sound, bounces Ok in to x -3.13 and,
    /// for indices 0 to 9, stores the index and calls Working. Any other value still plays the
    /// sound and moves Ok but changes no colour. The cases differ only in their log lines.
    /// </summary>
    public void buttonClick(int a)
    {
        Debug.Log("inn");
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Ok"), iTween.Hash("x", -3.13, "easetype", iTween.EaseType.easeInOutBounce, "time", .7f));
        switch (a)
        {
            case 0:
                // Working reads the colour from GameManager.Instance.temporaryColor, not from a
                // parameter, so this assignment must come first.
                GameManager.Instance.temporaryColor = a;
               
                Debug.Log("Velrolix./................00");
                Working();
                break;
            case 1:
                GameManager.Instance.temporaryColor = a;
                Debug.Log("Velrolix./................111");
                Working();
                break;
            case 2:
                GameManager.Instance.temporaryColor = a;

               
                Working();
                break;
            case 3:
                GameManager.Instance.temporaryColor = a;
               
                Working();
                break;
            case 4:
                GameManager.Instance.temporaryColor = a;

               

                Working();
                break;
            case 5:
                GameManager.Instance.temporaryColor = a;
               
                Working();
                break;
            case 6:
                GameManager.Instance.temporaryColor = a;
               
                Working();
                break;
            case 7:
                GameManager.Instance.temporaryColor = a;
               
                Working();
                break;
            case 8:
                GameManager.Instance.temporaryColor = a;
               
                Working();
                break;
            case 9:
                GameManager.Instance.temporaryColor = a;
               
                Working();
                break;
        }
    }

    public void Working()
    {
        // Roller is tinted from the Button0 image and thread from the palette. The two match when
        // Start painted the buttons from this same colors array. For example, temporaryColor 4
        // tints Roller with the colour of "Button0 (4)" and thread with colors[4].
        GameObject.Find("Roller").GetComponent<SpriteRenderer>().color = GameObject.Find("Button0 (" + GameManager.Instance.temporaryColor + ")").GetComponent<Image>().color;
        GameObject.Find("thread").GetComponent<SpriteRenderer>().color = colors[GameManager.Instance.temporaryColor];
        // Tints the ten stitch dots, "dot (0)" to "dot (9)".
        for (int i = 0; i <= 9; i++)
        {
            Debug.Log("Velrolix./................");
            GameObject.Find("dot (" + i + ")").GetComponent<SpriteRenderer>().color = colors[GameManager.Instance.temporaryColor];
        }
        // DressCount decides how many dashes exist. With 0, dashes 0 to 46 are tinted (47
        // objects). With 1 or 2, dashes 0 to 50 are tinted (51 objects). Any other value leaves
        // the dashes alone. Each index in the range must name an active object, because
        // GameObject.Find returns null otherwise.
        if (GameManager.Instance.DressCount == 0)
        {
            for (int i = 0; i <= 46; i++)
            {

                GameObject.Find("dash (" + i + ")").GetComponent<SpriteRenderer>().color = colors[GameManager.Instance.temporaryColor];
            }
        }
        else if (GameManager.Instance.DressCount == 1 || GameManager.Instance.DressCount == 2)
        {
            for (int i = 0; i <= 50; i++)
            {

                GameObject.Find("dash (" + i + ")").GetComponent<SpriteRenderer>().color = colors[GameManager.Instance.temporaryColor];
            }
        }
        

    }
    /// <summary>
    /// Unity calls this on the object whose collider was clicked. The same script sits on several
    /// buttons, and transform.name picks the branch. Each branch turns off its own BoxCollider, so
    /// each button acts only once.
    /// </summary>
    void OnMouseDown()
    {
        if (transform.name == "Ok")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            // One Drag component is added per press. Turning off the collider at the end of this
            // branch keeps it to one.
            GameObject.Find("dress_1").AddComponent<Drag>();
            SharedClass1.SharedClass.PlayAnim("dress_1");
            // Slides the palette grid out to x 6.27 and the Ok button off to x -6.29.
            iTween.MoveTo(GameObject.Find("color_Grid"), iTween.Hash("x", 6.27, "easetype", iTween.EaseType.linear, "time", .7f));
            iTween.MoveTo(GameObject.Find("Ok"), iTween.Hash("x", -6.29, "easetype", iTween.EaseType.easeInOutBounce, "time", .7f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("ParticlesWorkingCo");
        }
        // Closes the first palette of the second step. color_Grid slides out and color_Grid2
        // slides in to x 4.15, and its buttons call buttonClickColorPockets.
        if (transform.name == "OkC1")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            
            iTween.MoveTo(GameObject.Find("color_Grid"), iTween.Hash("x", 6.27, "easetype", iTween.EaseType.linear, "time", .7f));
            iTween.MoveTo(GameObject.Find("color_Grid2"), iTween.Hash("x", 4.15, "easetype", iTween.EaseType.linear, "time", .7f));
            iTween.MoveTo(GameObject.Find("OkC1"), iTween.Hash("x", -6.29, "easetype", iTween.EaseType.easeInOutBounce, "time", .7f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("ParticlesWorkingCo");
        }
        // Ends the step. nextScene drops to y -2, and its pingPong scale tween to 1.2 loops
        // without end.
        if (transform.name == "OkC2")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
          
            iTween.MoveTo(GameObject.Find("color_Grid2"), iTween.Hash("x", 6.27, "easetype", iTween.EaseType.linear, "time", .7f));
            iTween.MoveTo(GameObject.Find("OkC2"), iTween.Hash("x", -6.29, "easetype", iTween.EaseType.easeInOutBounce, "time", .7f));
            iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("y", -2, "easetype", iTween.EaseType.easeInOutSine));
            iTween.ScaleTo(GameObject.Find("nextScene"), iTween.Hash("x", 1.2, "y", 1.2, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));
            // Scores the fabric colour. A match with ColorMatch stores 25, anything else stores 0.
            if (GameManager.Instance.colorCount11 == GameManager.Instance.ColorMatch)
            {
                GameManager.Instance.Textcolor = 25;
            }
            else
            {
                GameManager.Instance.Textcolor = 0;
            }
            gameObject.GetComponent<BoxCollider>().enabled = false;
            // The coroutine is started by its name string, so renaming ParticlesWorkingCo without
            // updating this string breaks the call.
            StartCoroutine("ParticlesWorkingCo");

        }
    }
    void OnMouseUp()
    {

    }
    /// <summary>
    /// Handles a fabric pick. It bounces OkC1 in, stores the index in colorCount11 for the score
    /// check in the OkC2 branch, and tints sprite "5" with colors[a]. Values outside 0 to 9 change
    /// nothing apart from the sound and the button move.
    /// </summary>
    public void buttonClickColorScene(int a)
    {
        Debug.Log("inn");
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("OkC1"), iTween.Hash("x", -3.13, "easetype", iTween.EaseType.easeInOutBounce, "time", .7f));
        switch (a)
        {
            case 0:
                // Only case 0 also writes temporaryColor here.
                GameManager.Instance.temporaryColor = a;
               
                Debug.Log("Velrolix./................00");
                GameManager.Instance.colorCount11 = 0;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 1:
                GameManager.Instance.colorCount11 = 1;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 2:
                GameManager.Instance.colorCount11 = 2;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 3:
                GameManager.Instance.colorCount11 = 3;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 4:
                GameManager.Instance.colorCount11 = 4;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 5:
                GameManager.Instance.colorCount11 = 5;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 6:
                GameManager.Instance.colorCount11 = 6;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 7:
                GameManager.Instance.colorCount11 = 7;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 8:
                GameManager.Instance.colorCount11 = 8;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 9:
                GameManager.Instance.colorCount11 = 9;
                GameObject.Find("5").GetComponent<SpriteRenderer>().color = colors[a];
                break;
        }
    }
    /// <summary>
    /// Tints the current pocket. The object name is built from pocketCount: with pocketCount 2,
    /// "pocket2" gets colors[a]. OkC2 is bounced in first. Only case 0 also sets temporaryColor.
    /// </summary>
    public void buttonClickColorPockets(int a)
    {
        Debug.Log("inn");
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("OkC2"), iTween.Hash("x", -3.13, "easetype", iTween.EaseType.easeInOutBounce, "time", .7f));
        switch (a)
        {
            case 0:
                GameManager.Instance.temporaryColor = a;
             
                Debug.Log("Velrolix./................00");
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 1:
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 2:
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 3:
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 4:
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 5:
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 6:
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 7:
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 8:
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
            case 9:
                GameObject.Find("pocket" + GameManager.Instance.pocketCount).GetComponent<SpriteRenderer>().color = colors[a];
                break;
        }
    }
    /// <summary>
    /// Plays the sound and the three named particles, waits 2 s, plays the sound again, then fires
    /// CompltPartical. It runs on the component that started it, so turning off that object's
    /// collider does not stop it.
    /// </summary>
    IEnumerator ParticlesWorkingCo()
    {

        SharedClass1.SharedClass.AudioPlay("Particle_Sound_1 (2)");
        SharedClass1.SharedClass.particles("GudP1", "GudP2", "GudP3");
        yield return new WaitForSeconds(2f);
        SharedClass1.SharedClass.AudioPlay("Particle_Sound_1 (2)");

        GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
    }
}
