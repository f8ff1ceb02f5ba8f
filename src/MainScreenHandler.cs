/*
 * Runs the menu scene by toggling four canvases so that only one of them shows: main screen, theme
 * selection, theme 1 levels or theme 2 levels. Progress for each theme is kept in PlayerPrefs as
 * the highest level cleared. Opening a theme's level screen turns that number into interactable
 * level buttons. A level button stores its level number in the static
 * EnemyController.SubLevelSelectionCounter and then loads the play scene that matches themeScreen,
 * which the theme buttons set beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainScreenHandler : MonoBehaviour
{
    public GameObject Obj_Canvas_MainScreen;
    public GameObject Obj_Canvas_ThemeSelectionScreen;
    public GameObject Obj_Canvas_Theme_1_Screen;
    public GameObject Obj_Canvas_Theme_2_Screen;
    /// <summary>
    /// Level buttons in order; index 0 is level 1.
    /// </summary>
    public Button[] Theme_1_Locks;
    public Button[] Theme_2_Locks;
    /// <summary>
    /// Set to 1 or 2 when a theme button is pressed; loadLevel uses it to pick the scene.
    /// </summary>
    public int themeScreen;

    void Start()
    {
        // Restores normal time in case the play scene was left while paused, since PauseGame sets
        // the scale to 0.
        Time.timeScale = 1;

        Obj_Canvas_MainScreen.SetActive(true);
        Obj_Canvas_ThemeSelectionScreen.SetActive(false);
        Obj_Canvas_Theme_1_Screen.SetActive(false);
        Obj_Canvas_Theme_2_Screen.SetActive(false);

        // A key is created only when it is missing, so saved progress survives every return to the
        // menu. A value of 0 means no level has been cleared yet.
        if (!PlayerPrefs.HasKey("Theme_1_LevelCounetr"))
        {
            PlayerPrefs.SetInt("Theme_1_LevelCounetr", 0);
        }

        if (!PlayerPrefs.HasKey("Theme_2_LevelCounetr"))
        {
            PlayerPrefs.SetInt("Theme_2_LevelCounetr", 0);
        }

        PlayerPrefs.Save();

    }

    void checkforLock_Theme_1()
    {
        int tempVal = PlayerPrefs.GetInt("Theme_1_LevelCounetr");
        Debug.Log("" + tempVal);

        // Index x is open when x is at most the saved counter. With 0, only level 1 is open; after
        // level 3 is cleared (counter 3), buttons 0 to 3, meaning levels 1 to 4, are open.
        for(int x=0;x<Theme_1_Locks.Length;x++)
        {
            if(x <= tempVal)
            {
                Theme_1_Locks[x].interactable = true;
            }
            else
                Theme_1_Locks[x].interactable = false;
        }

    }

    /// <summary>
    /// Same unlocking rule as theme 1, but reading the theme 2 counter.
    /// </summary>
    void checkforLock_Theme_2()
    {
        int tempVal = PlayerPrefs.GetInt("Theme_2_LevelCounetr");
        Debug.Log("" + tempVal);

        for (int x = 0; x < Theme_2_Locks.Length; x++)
        {
            if (x <= tempVal)
            {
                Theme_2_Locks[x].interactable = true;
            }
            else
                Theme_2_Locks[x].interactable = false;
        }
    }


    public void DebugForCheck()
    {
        Debug.Log("Successful!!");
    }


    void Update()
    {
    }

    public void Button_MainScreen_Playbutton()
    {
        Obj_Canvas_MainScreen.SetActive(false);
        Obj_Canvas_ThemeSelectionScreen.SetActive(true);
    }

    public void Button_ThemeSelection_1()
    {
        // Must be set before any level button is pressed, because loadLevel reads it.
        themeScreen = 1;
        Obj_Canvas_ThemeSelectionScreen.SetActive(false);
        Obj_Canvas_Theme_1_Screen.SetActive(true);
        checkforLock_Theme_1();
    }

    public void Button_ThemeSelection_2()
    {
        themeScreen = 2;
        Obj_Canvas_ThemeSelectionScreen.SetActive(false);
        Obj_Canvas_Theme_2_Screen.SetActive(true);
        checkforLock_Theme_2();
    }

    public void Button_ThemeSelection_Back()
    {
        Obj_Canvas_MainScreen.SetActive(true);
        Obj_Canvas_ThemeSelectionScreen.SetActive(false);
    }

    /// <summary>
    /// Shared by both theme level screens; hiding both works whichever one was open.
    /// </summary>
    public void Button_Back_LevelSelection()
    {
        Obj_Canvas_Theme_1_Screen.SetActive(false);
        Obj_Canvas_Theme_2_Screen.SetActive(false);
        Obj_Canvas_ThemeSelectionScreen.SetActive(true);
    }

    /// <summary>
    /// Each level method sets the level number first and then loads. The scene loaded depends on
    /// themeScreen rather than on the Theme_1 in the method name.
    /// </summary>
    public void Button_Theme_1_Level_1()
    {
        // The static value outlives the scene load, which is how the play scene learns the chosen
        // level.
        EnemyController.SubLevelSelectionCounter = 1;
        loadLevel();
    }
    public void Button_Theme_1_Level_2()
    {
        EnemyController.SubLevelSelectionCounter = 2;
        loadLevel();
    }
    public void Button_Theme_1_Level_3()
    {
        EnemyController.SubLevelSelectionCounter = 3;
        loadLevel();
    }
    public void Button_Theme_1_Level_4()
    {
        EnemyController.SubLevelSelectionCounter = 4;
        loadLevel();
    }
    public void Button_Theme_1_Level_5()
    {
        EnemyController.SubLevelSelectionCounter = 5;
        loadLevel();
    }
    public void Button_Theme_1_Level_6()
    {
        EnemyController.SubLevelSelectionCounter = 6;
        loadLevel();
    }
    public void Button_Theme_1_Level_7()
    {
        EnemyController.SubLevelSelectionCounter = 7;
        loadLevel();
    }
    public void Button_Theme_1_Level_8()
    {
        EnemyController.SubLevelSelectionCounter = 8;
        loadLevel();
    }
    public void Button_Theme_1_Level_9()
    {
        EnemyController.SubLevelSelectionCounter = 9;
        loadLevel();
    }
    public void Button_Theme_1_Level_10()
    {
        EnemyController.SubLevelSelectionCounter = 10;
        loadLevel();
    }
    public void Button_Theme_1_Level_11()
    {
        EnemyController.SubLevelSelectionCounter = 11;
        loadLevel();
    }
    public void Button_Theme_1_Level_12()
    {
        EnemyController.SubLevelSelectionCounter = 12;
        loadLevel();
    }
    public void Button_Theme_1_Level_13()
    {
        EnemyController.SubLevelSelectionCounter = 13;
        loadLevel();
    }
    public void Button_Theme_1_Level_14()
    {
        EnemyController.SubLevelSelectionCounter = 14;
        loadLevel();
    }
    public void Button_Theme_1_Level_15()
    {
        EnemyController.SubLevelSelectionCounter = 15;
        loadLevel();
    }
    public void Button_Theme_1_Level_16()
    {
        EnemyController.SubLevelSelectionCounter = 16;
        loadLevel();
    }
    public void Button_Theme_1_Level_17()
    {
        EnemyController.SubLevelSelectionCounter = 17;
        loadLevel();
    }
    public void Button_Theme_1_Level_18()
    {
        EnemyController.SubLevelSelectionCounter = 18;
        loadLevel();
    }
    public void Button_Theme_1_Level_19()
    {
        EnemyController.SubLevelSelectionCounter = 19;
        loadLevel();
    }
    public void Button_Theme_1_Level_20()
    {
        EnemyController.SubLevelSelectionCounter = 20;
        loadLevel();
    }
    public void Button_Theme_1_Level_21()
    {
        EnemyController.SubLevelSelectionCounter = 21;
        loadLevel();
    }
    public void Button_Theme_1_Level_22()
    {
        EnemyController.SubLevelSelectionCounter = 22;
        loadLevel();
    }
    public void Button_Theme_1_Level_23()
    {
        EnemyController.SubLevelSelectionCounter = 23;
        loadLevel();
    }
    public void Button_Theme_1_Level_24()
    {
        EnemyController.SubLevelSelectionCounter = 24;
        loadLevel();
    }
    public void Button_Theme_1_Level_25()
    {
        EnemyController.SubLevelSelectionCounter = 25;
        loadLevel();
    }
    public void Button_Theme_1_Level_26()
    {
        EnemyController.SubLevelSelectionCounter = 26;
        loadLevel();
    }
    public void Button_Theme_1_Level_27()
    {
        EnemyController.SubLevelSelectionCounter = 27;
        loadLevel();
    }
    public void Button_Theme_1_Level_28()
    {
        EnemyController.SubLevelSelectionCounter = 28;
        loadLevel();
    }
    public void Button_Theme_1_Level_29()
    {
        EnemyController.SubLevelSelectionCounter = 29;
        loadLevel();
    }
    public void Button_Theme_1_Level_30()
    {
        EnemyController.SubLevelSelectionCounter = 30;
        loadLevel();
    }


    /// <summary>
    /// If themeScreen is still 0, neither branch runs and nothing loads.
    /// </summary>
    void loadLevel()
    {
        if (themeScreen == 1)
        {
            Application.LoadLevel("_PlayArea");
        }
        else if (themeScreen == 2)
        {
            Application.LoadLevel("_PlayArea_2");
        }
    }



}
