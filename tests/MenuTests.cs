using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    readonly string prefs = Path.GetTempFileName();

    public MenuTests()
    {
        PlayerPrefs.UseFile(prefs);
    }

    [Fact]
    public void MenuStartShowsMainCanvasAndSavesBothCountersAsZero()
    {
        Time.timeScale = 0;
        Game.Start();
        Assert.Equal("_MainScreen | Obj_Canvas_MainScreen", Game.Status());
        Assert.Equal(1, Time.timeScale);
        PlayerPrefs.UseFile(prefs);
        Assert.True(PlayerPrefs.HasKey("Theme_1_LevelCounetr") && PlayerPrefs.HasKey("Theme_2_LevelCounetr"));
        Assert.Equal(0, PlayerPrefs.GetInt("Theme_1_LevelCounetr"));
    }
}
