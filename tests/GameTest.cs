using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the host on a PlayerPrefs file of its own and drives it with commands.</summary>
public abstract class GameTest : IDisposable
{
    protected const string Theme1 = "Theme_1_LevelCounetr", Theme2 = "Theme_2_LevelCounetr";
    protected readonly string prefs = Path.GetTempFileName();

    protected GameTest()
    {
        PlayerPrefs.UseFile(prefs);
        Game.Start();
    }

    public void Dispose() => File.Delete(prefs);

    protected static string Run(params string[] commands)
    {
        string status = null;
        foreach (string command in commands)
            status = Game.Execute(command);
        return status;
    }

    /// <summary>Runs the command until the condition holds, and fails after 400 runs.</summary>
    protected static void RunUntil(Func<bool> condition, string command)
    {
        for (int run = 0; !condition(); run++)
        {
            Assert.True(run < 400, "still waiting after 400 runs of " + command);
            Game.Execute(command);
        }
    }

    /// <summary>Opens the level in the menu (its counter set so that it is open) and clicks it.</summary>
    protected static string Play(int theme, int level)
    {
        PlayerPrefs.SetInt("Theme_" + theme + "_LevelCounetr", level - 1);
        return Run("Button_MainScreen_Playbutton", "Button_ThemeSelection_" + theme, "Button_Theme_1_Level_" + level);
    }

    protected static PlayerController Player => Object.FindObjectOfType<PlayerController>();

    protected static List<EnimyAI> Zombies =>
        Engine.Objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.GetComponent<EnimyAI>()).Where(z => z != null).ToList();

    protected static List<EnimyAI> Walking => Zombies.Where(z => z.gameObject.activeSelf).ToList();

    protected static int Count(string name) => Engine.Objects.Count(o => o.name == name);

    /// <summary>The shots fired so far, by the hit particles they left.</summary>
    protected static int Shots => Count("Particle_BulletHit(Clone)") + Count("Particle_BulletHit_ZombieHit(Clone)");
}
