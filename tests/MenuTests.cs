/*
 * Checks the menu scene through the host's status line: which canvas is shown, how many levels
 * each theme's counter opens, and how a level button loads a play scene. Each test starts from the
 * fresh PlayerPrefs file and started game that GameTest sets up.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuStartShowsOnlyTheMainCanvasAndSeedsMissingCounters()
    {
        // Rereads the file that the base constructor's Game.Start wrote, to show that both
        // counters were seeded and theme 2's is 0.
        PlayerPrefs.UseFile(prefs);
        Assert.True(PlayerPrefs.HasKey(Theme1) && PlayerPrefs.HasKey(Theme2));
        Assert.Equal(0, PlayerPrefs.GetInt(Theme2));
        PlayerPrefs.SetInt(Theme1, 4);
        // Setting a counter and zeroing timeScale before a second start shows that start keeps an
        // existing counter and puts timeScale back to 1.
        Time.timeScale = 0;

        Game.Start();

        Assert.Equal("_MainScreen | Obj_Canvas_MainScreen", Game.Status());
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(4, PlayerPrefs.GetInt(Theme1));
    }

    [Fact]
    public void PlayAndBackButtonsMoveBetweenTheCanvases()
    {
        Assert.Equal("_MainScreen | Obj_Canvas_ThemeSelectionScreen", Run("Button_MainScreen_Playbutton"));
        Assert.Equal("_MainScreen | Obj_Canvas_MainScreen", Run("Button_ThemeSelection_Back"));
        Run("Button_MainScreen_Playbutton", "Button_ThemeSelection_2");
        Assert.Equal("_MainScreen | Obj_Canvas_ThemeSelectionScreen", Run("Button_Back_LevelSelection"));
        // An unrecognised command returns this status instead of throwing.
        Assert.Equal("Unknown command: Fly", Run("Fly"));
    }

    [Fact]
    public void EachThemeOpensLevelsUpToOnePastItsOwnCounter()
    {
        // A counter of 3 opens levels 1 to 4, one past the counter, in theme 1 only; theme 2 keeps
        // its seeded 0 and opens just level 1.
        PlayerPrefs.SetInt(Theme1, 3);
        Assert.EndsWith("Obj_Canvas_Theme_1_Screen | open levels: 1 2 3 4", Run("Button_MainScreen_Playbutton", "Button_ThemeSelection_1"));
        Assert.EndsWith("Obj_Canvas_Theme_2_Screen | open levels: 1", Run("Button_Back_LevelSelection", "Button_ThemeSelection_2"));
    }

    [Fact]
    public void LevelButtonStoresTheLevelAndLoadsTheThemesScene()
    {
        Object.FindObjectOfType<MainScreenHandler>().Button_Theme_1_Level_1();
        // One frame after a direct click, the loaded scene is still _MainScreen.
        Engine.Frame();
        Assert.Equal("_MainScreen", Application.loadedLevelName);

        // Theme 2's counter is 0, so its level 2 stays locked even though the button is named for
        // theme 1; its level 1 loads _PlayArea_2, while theme 1 levels load _PlayArea.
        Assert.Equal("Level 2 is locked", Run("Button_MainScreen_Playbutton", "Button_ThemeSelection_2", "Button_Theme_1_Level_2"));
        Assert.StartsWith("_PlayArea_2 | Canvas_PlayScreen | level 1 |", Run("Button_Theme_1_Level_1"));
        Run("GoHome");
        Assert.StartsWith("_PlayArea | Canvas_PlayScreen | level 3 |", Play(1, 3));
    }
}
