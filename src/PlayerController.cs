/*
 * Runs the play scene for the player. It resets the shared static game state, fires a ray from the
 * screen centre when S is pressed, and switches between the HUD, completion, failure and pause
 * canvases. EnimyAI reads and changes static fields such as playerHealth, score and enemyKilled
 * directly, then calls the Update methods here to refresh the text. On completion it saves each
 * theme's progress to PlayerPrefs for the menu's lock check. On completion or failure it can show
 * an interstitial ad after a three-second banner.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{

    public GameObject Canvas_PlayScreen;
    public GameObject Canvas_LevelCompletionScreen;
    public GameObject Canvas_LevelFailedScreen;
    public GameObject Canvas_GamePauseScreen;

    public Camera RayCasterCamera;
    public GameObject Obj_Crosshair;
    public GameObject Obj_ShakeCamera;
    public GameObject Particle_BulletHit;
    public GameObject Particle_BulletHit_ZombieHit;
    public GameObject Obj_MainScreenButton_NextLevel;
    public AudioClip clip_GunShoot;
    public GameObject Obj_PreAdBanner;

    public Text Text_Life;
    public Text Text_Score;
    public Text Text_EnemyKilled;
    public Text Text_EnemyTarget;

    public ParticleSystem particle_GunShoot;
    public PlayerAnimatoHandler Obj_PlayerAnimatoHandler_script;

    private Ray ray;
    private RaycastHit hit;
    private string hitTag;

    /// <summary>
    /// Crosshair scales: it is enlarged on each shot and then eased back.
    /// </summary>
    public Vector3 defaultScale;
    public Vector3 maxScale;

    /// <summary>
    /// Gates shooting; false while paused and after the level ends.
    /// </summary>
    public static bool isOnPlayscreen;
    public static int playerHealth;
    public static bool isPlayerDead;
    public static int score;
    public static int enemyKilled;
    public static int enemyTarget;

    /// <summary>
    /// Set false here on every scene start; AdShowProcess only starts once it is true.
    /// </summary>
    public static bool isAdloaded;

    void Start()
    {
        StartSetUp();
        isAdloaded = false;
        AdmobAd.Instance().LoadInterstitialAd(true);
    }


    void Update()
    {
        if(Input.GetKeyDown(KeyCode.S))
        {
            // A dead player cannot fire.
            if (isPlayerDead)
                return;
            RayCastAndGetHit();



        }

    }

    public void StartSetUp()
    {
        // Static fields keep their values across scene loads, so every replay or next level has to
        // reset them here. enemyTarget is only displayed here, not reset.
        Time.timeScale = 1;

        Obj_PreAdBanner.SetActive(false);
        Canvas_PlayScreen.SetActive(true);
        Canvas_LevelCompletionScreen.SetActive(false);
        Canvas_LevelFailedScreen.SetActive(false);
        Canvas_GamePauseScreen.SetActive(false);
        isOnPlayscreen = true;
        playerHealth = 100;
        isPlayerDead = false;
        score = 0;
        enemyKilled = 0;
        Text_Life.text = "LIFE : " + playerHealth;
        Text_EnemyTarget.text = "TARGET : " + enemyTarget;
        Text_Score.text = "" + score + " : SCORE";
        Text_EnemyKilled.text = "" + enemyKilled + " : KILLED";
    }

    public void RayCastAndGetHit()
    {
        if (!isOnPlayscreen)
            return;
        // The ray passes through the exact centre of the screen.
        ray = RayCasterCamera.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
        // Stopping first and then emitting a single particle gives one muzzle flash per shot.
        particle_GunShoot.Stop();
        particle_GunShoot.Emit(1);

        iTween.ScaleTo(Obj_Crosshair, maxScale, 0.2f);
        iTween.ShakePosition(Obj_ShakeCamera, new Vector3(0.1f, 0.1f, 0.1f), 0.2f);
        Obj_PlayerAnimatoHandler_script.changeStatetoShoot();

        // Cancelling first restarts the 0.2 s timer on rapid shots, so the crosshair stays large
        // until 0.2 s after the last shot.
        CancelInvoke("setCrosshairtoDefaultScale");
        Invoke("setCrosshairtoDefaultScale",0.2f);

        AudioSource.PlayClipAtPoint(clip_GunShoot,transform.position);

        if (Physics.Raycast(ray, out hit))
        {
            Debug.Log("Gun Shoot at : " + hit.collider.name);

            hitTag = hit.collider.tag;

            if (hitTag == "Enemy")
            {
                Instantiate(Particle_BulletHit_ZombieHit, hit.point, Quaternion.LookRotation(hit.normal));

                EnimyAI tempEnemyscript=   hit.collider.GetComponent<EnimyAI>();
                // Skipping a dead enemy keeps receaveHit from setting a hit state over its death
                // state.
                if (!tempEnemyscript.isDead)
                {
                    tempEnemyscript.receaveHit();
                }
            }
            else
            {
                Instantiate(Particle_BulletHit, hit.point, Quaternion.LookRotation(hit.normal));
            }

        }
    }

    public void LevelCompletedEvent()
    {
        Debug.Log("Congratulations!! Level Completed!!");
        isOnPlayscreen = false;
        Canvas_PlayScreen.SetActive(false);
        Canvas_LevelCompletionScreen.SetActive(true);
        Canvas_LevelFailedScreen.SetActive(false);
        Canvas_GamePauseScreen.SetActive(false);

        string tempName = Application.loadedLevelName;

        if(tempName == "_PlayArea")
        {
            // This stores the level just cleared, which makes the next level's button interactable
            // in the menu. Replaying a lower level keeps the higher counter already saved.
            if (EnemyController.SubLevelSelectionCounter > PlayerPrefs.GetInt("Theme_1_LevelCounetr"))
                PlayerPrefs.SetInt("Theme_1_LevelCounetr",EnemyController.SubLevelSelectionCounter);
            PlayerPrefs.Save();
        }
        else if (tempName == "_PlayArea_2")
        {
            if (EnemyController.SubLevelSelectionCounter > PlayerPrefs.GetInt("Theme_2_LevelCounetr"))
                PlayerPrefs.SetInt("Theme_2_LevelCounetr", EnemyController.SubLevelSelectionCounter);
            PlayerPrefs.Save();
        }

        // 30 is the last level button, so there is no next level to offer.
        if(EnemyController.SubLevelSelectionCounter == 30)
        {
            Obj_MainScreenButton_NextLevel.SetActive(false);
        }

        // The ad follows only if isAdloaded has been set true; otherwise the end screen shows
        // without one.
        if(isAdloaded)
        StartCoroutine("AdShowProcess");
    }

    public void LevelFailedEvent()
    {
        Debug.Log("OOps!! Level Failed!!");
        isOnPlayscreen = false;
        Canvas_PlayScreen.SetActive(false);
        Canvas_LevelCompletionScreen.SetActive(false);
        Canvas_LevelFailedScreen.SetActive(true);
        Canvas_GamePauseScreen.SetActive(false);

        if(isAdloaded)
        StartCoroutine("AdShowProcess");
    }

    public void PauseGame()
    {
        isOnPlayscreen = false;
        // A zero time scale also halts Invoke timers, such as the enemies' repeating attack
        // checks. Pressing S still reaches RayCastAndGetHit, which returns early because
        // isOnPlayscreen is false.
        Time.timeScale = 0;
        Canvas_GamePauseScreen.SetActive(true);
        Canvas_PlayScreen.SetActive(false);
    }

    public void ResumeGame()
    {
        Time.timeScale = 1;
        Canvas_GamePauseScreen.SetActive(false);
        Canvas_PlayScreen.SetActive(true);
        isOnPlayscreen = true;
    }

    public void GoHome()
    {
        Debug.Log("Going to Main Screen!!");
        Application.LoadLevel("_MainScreen");
    }
    public void Replay()
    {
        Debug.Log("Replaying same Level!!");
        // Reloading the scene runs Start again, and StartSetUp resets health, score and kills.
        Application.LoadLevel(Application.loadedLevelName);
    }
    public void PlayNextLevel()
    {
        Debug.Log("Play Net Level!!");
        // The static level number survives the reload of the same scene, so the next level plays
        // in the same theme; clearing level 4 plays level 5.
        EnemyController.SubLevelSelectionCounter++;
        Application.LoadLevel(Application.loadedLevelName);
    }

    void setCrosshairtoDefaultScale()
    {
        iTween.ScaleTo(Obj_Crosshair, defaultScale, 0.5f);
    }


    public void UpdatePlayerHealth()
    {
        Text_Life.text = "LIFE : " + playerHealth;
    }

    public void UpdateScore()
    {
        Text_Score.text = "" + score + " : SCORE";
    }

    public void UpdateEnemyTarget()
    {
        Text_EnemyTarget.text = "TARGET : " + enemyTarget;
    }
    public void UpdateEnemyKilled()
    {
        Text_EnemyKilled.text = "" + enemyKilled + " : KILLED";
    }

    IEnumerator AdShowProcess()
    {
        Obj_PreAdBanner.SetActive(true);
        // WaitForSeconds runs on scaled time, so this wait counts three real seconds only while
        // the time scale is 1.
        yield return new WaitForSeconds(3);
        AdmobAd.Instance().ShowInterstitialAd();
    }


}
