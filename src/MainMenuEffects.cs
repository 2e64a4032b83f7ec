/*
 * Animates the main menu and routes its buttons. Start bounces Play, More and RateUs into place,
 * and Escape drops the quit box while shrinking those three buttons to zero. While the box is up,
 * btnPress blocks playGame, moreFun and rateUs. yesfunc quits, and nofunc raises the box, regrows
 * the buttons and calls scalebtn once Play is back, which starts its pulse.
 */
using UnityEngine;

public class MainMenuEffects : MonoBehaviour
{
    /// <summary>
    /// True while the quit box is showing. It gates every button handler except yesfunc and nofunc.
    /// </summary>
    bool btnPress;
    // Use this for initialization
    void Start()
    {
        btnPress = false;
        iTween.MoveTo(GameObject.Find("Play"), iTween.Hash("x", -1.7f, "y", -0.5f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("More"), iTween.Hash("x", -2.66f, "y", -1.2f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutQuart));
        iTween.MoveTo(GameObject.Find("RateUs"), iTween.Hash("x", -0.74f, "y", -1.2f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutQuart));
    }

    void Update()
    {
        // GetKey is true on every frame the key is held, so these tweens are issued again each
        // frame while Escape stays down.
        if (Input.GetKey(KeyCode.Escape))
        {
            iTween.MoveTo(GameObject.Find("MainBox"), iTween.Hash("y", 0.73f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
            btnPress = true;
            // The shrink starts after 0.5 s, the same delay as the box drop.
            iTween.ScaleTo(GameObject.Find("Play"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("More"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("RateUs"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "delay", 0.5f, "easetype", iTween.EaseType.linear));

        }
    }
    void playGame()
    {
        if (btnPress == false)
        {
            Application.LoadLevel("2Levels");
        }

    }
    void moreFun()
    {
        if (btnPress == false)
        {
        // Opens an external store page through the platform's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
        }
    }
    void yesfunc()
    {
        Application.Quit();
    }
    void nofunc()
    {
        btnPress = false;
        iTween.MoveTo(GameObject.Find("MainBox"), iTween.Hash("y", 10f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
        // Regrowth waits 1 s. Its oncomplete targets this GameObject, so scalebtn runs only after
        // Play reaches full size.
        iTween.ScaleTo(GameObject.Find("Play"), iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "delay", 1f, "easetype", iTween.EaseType.linear,"oncomplete","scalebtn","oncompletetarget",this.gameObject));
        iTween.ScaleTo(GameObject.Find("More"), iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "delay", 1f, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("RateUs"), iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "delay", 1f, "easetype", iTween.EaseType.linear));

    }
    void scalebtn()
    { 
                // pingPong swings Play between its current scale and 1.1 in a loop, and nothing in
                // this class stops it.
                iTween.ScaleTo(GameObject.Find("Play"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));

    }
    void rateUs()
    {
        if (btnPress == false)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.fire.rescue.truck.simulator&hl=en");
        }
    }
}
