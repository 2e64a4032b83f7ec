/*
 * Drives the level-select screen. Start records level 1 as unlocked on a first run, hides one lock
 * object per unlocked level and slides eight level buttons into two rows. Escape drops a quit box
 * and blocks level choices until nofunc clears btnPress. A permitted choice stores the level
 * number, shows the loading menu and, after an interstitial ad, loads the gameplay scene.
 */
using UnityEngine;
using System.Collections;

public class LevelsEffects : MonoBehaviour
{
    static int Level = 1;
    public GameObject loadingMenu;
    bool btnPress;
    float[] x = new float[] { -2.57f, -0.88f, 0.88f, 2.6f };
    float[] y = new float[] { 0.91f, -0.19f };
    float delay = 0.5f;
    static int levelCondiotions = 1;
    // Use this for initialization
    void Start()
    {
        btnPress = false;
        Level = 1;
        // load level 第一次进入游戏的时候自动设置为level1
        if (PlayerPrefs.GetInt("Level") == 0)
        {
            PlayerPrefs.SetInt("Level", 1);
        }
        print(PlayerPrefs.GetInt("Level"));
        // unlock levels
        for (int i = 1; i <= PlayerPrefs.GetInt("Level"); i++)
        {
            // GameObject.Find gives null when no object has that name, so SetActive would throw if
            // the saved level is higher than the number of lock objects.
            GameObject.Find("lock" + i).SetActive(false);
        }

        for (int i = 1; i <= 4; i++)
        {
            // Buttons 1 to 4 go to the top row and buttons 5 to 8 to the row below, sharing the
            // same x columns.
            iTween.MoveTo(GameObject.Find("level" + i), iTween.Hash("x", x[i-1], "y", y[0], "time", delay, "delay", 1.2f, "easetype",iTween.EaseType.easeOutBounce));
            iTween.MoveTo(GameObject.Find("level" + (i+4)), iTween.Hash("x", x[i-1], "y", y[1], "time", delay, "delay", 1.2f, "easetype", iTween.EaseType.easeOutBounce));
            // This grows the tween duration, not the start delay, so columns take 0.5, 0.7, 0.9
            // and 1.1 s to land after the shared 1.2 s wait.
            delay = delay + 0.2f;
        }
    }
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            iTween.MoveTo(GameObject.Find("MainBox"), iTween.Hash("y", 0.72f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
            btnPress = true;

        }
    }

    void level(int num)
    {
        if (btnPress == false)
        {
            if (num <= PlayerPrefs.GetInt("Level"))
            {
                // The choice goes to the "levelCondiotions" pref. The static field of that name is
                // never written here.
                PlayerPrefs.SetInt("levelCondiotions", num);

                loadingMenu.SetActive(true);
                StartCoroutine(showad());

            }

        }

    }
    IEnumerator showad()
    {
        AdsHandler.Instance.ShowAdmobInterstitial();
        // Waits one second before reloading the interstitial and leaving the scene.
        yield return new WaitForSeconds(1);

        AdsHandler.Instance.InitializeAdmobInterstitial();
        Application.LoadLevel("3gamePlay");
    }

    void yesfunc()
    {
        Application.Quit();
    }
    void nofunc()
    {
        btnPress = false;
        iTween.MoveTo(GameObject.Find("MainBox"), iTween.Hash("y", 10f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.linear));

    }
}
