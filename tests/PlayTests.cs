/*
 * Plays levels through the host and checks zombie waves, shooting, kills, level completion and
 * failure, pause, the scene-changing buttons and the ad timing. Tests move time with "wait"
 * commands or Engine.Frame and find zombies by their "(Clone)" names. They count shots by the hit
 * particles left behind and read progress from the status line. Some static flags on
 * PlayerController are set directly to force death or a loaded ad.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class PlayTests : GameTest
{
    /// <summary>Each prefab's speed band, in EnemyList order.</summary>
    static readonly float[,] Bands = { { 0.6f, 1.2f }, { 1, 2 }, { 1.5f, 2.5f }, { 1.7f, 2.3f }, { 2.3f, 2.5f }, { 2.3f, 2.5f }, { 2.3f, 2.5f }, { 2.5f, 2.7f }, { 2.7f, 3.2f } };

    /// <summary>
    /// Each row gives theme, level, pool size and number of zombie types, and the pool splits
    /// evenly across the types. For example, 171 over 9 types is 19 of each Zombie_1 to Zombie_9,
    /// and 21 over 3 is 7 of each.
    /// </summary>
    [Theory]
    [InlineData(1, 7, 21, 3)]
    [InlineData(2, 2, 16, 2)]
    [InlineData(2, 29, 171, 9)]
    public void WaveBuildsAHiddenPoolOneAFrameAndTargetsItsSize(int theme, int level, int pool, int types)
    {
        Play(theme, level);
        // One zombie right after loading and two after one more frame show the pool grows by one
        // each frame.
        Assert.Single(Zombies);
        Engine.Frame();
        Assert.Equal(2, Zombies.Count);

        Assert.EndsWith("TARGET : " + pool, Run("wait 5"));
        EnemyController controller = Object.FindObjectOfType<EnemyController>();
        Assert.Equal(pool, Zombies.Count);
        // Every pooled zombie is either still hidden in GeneratedEnemyList or already walking, so
        // the two counts add up to the pool.
        Assert.Equal(pool, controller.GeneratedEnemyList.Count + Walking.Count);
        Assert.All(controller.GeneratedEnemyList, zombie => Assert.False(zombie.activeSelf));
        for (int type = 0; type < types; type++)
        {
            var ofType = Zombies.Where(z => z.name == "Zombie_" + (type + 1) + "(Clone)").ToList();
            Assert.Equal(pool / types, ofType.Count);
            Assert.All(ofType, z => Assert.InRange(z.MovementSpeed, Bands[type, 0], Bands[type, 1]));
        }
    }

    /// <summary>
    /// Theme 1 zombies head for the player object, while theme 2 zombies head for a separate
    /// ZombieTarget object.
    /// </summary>
    [Theory]
    [InlineData(1, "SimpleMilitary_FPS")]
    [InlineData(2, "ZombieTarget")]
    public void ZombiesSpawnOneAtATimeAndWalkToTheirTarget(int theme, string target)
    {
        Play(theme, 1);
        // Waits in 0.02-second steps until the first zombie activates. It must appear at z 20, 25
        // or 30.
        RunUntil(() => Walking.Count > 0, "wait 0.02");
        EnimyAI zombie = Assert.Single(Walking);
        Assert.Contains(zombie.transform.position.z, new[] { 20f, 25f, 30f });
        float start = zombie.transform.position.z;
        Run("wait 1");
        Assert.Single(Walking);
        NavMeshAgent agent = zombie.GetComponent<NavMeshAgent>();
        // In one second the zombie moves about agent.speed units toward lower z, within 0.1. For
        // example, speed 1.5 from z 25 ends near 23.5. The animator runs at agent speed over 0.6,
        // so speed 1.2 plays at 2.
        Assert.Equal(start - agent.speed, zombie.transform.position.z, 0.1f);
        Assert.Equal(target, zombie.target.name);
        Assert.Equal(zombie.MovementSpeed, agent.speed);
        Assert.Equal(agent.speed / 0.6f, zombie.enemyAnimator.speed, 4);

        Run("wait 4");
        Assert.True(Walking.Count >= 2);
        Run("wait 60");
        // After a long walk the zombie stops 2 units short of its target.
        Assert.Equal(2, Vector3.Distance(zombie.transform.position, zombie.target.position), 0.001f);
    }

    [Fact]
    public void SFiresThroughTheScreenCentreUnlessPausedOrDead()
    {
        Play(1, 1);
        GameObject crosshair = GameObject.Find("Crosshair");
        Animator gun = GameObject.Find("Gun").GetComponent<Animator>();
        // A shot with no zombie in line leaves a plain hit particle, widens the crosshair and sets
        // PlayerAnimState to 1. One second later both reset.
        Run("S", "wait 0.1");
        Assert.Equal(1, Count("Particle_BulletHit(Clone)"));
        Assert.True(crosshair.transform.localScale.x > 1);
        Assert.Equal(1, gun.GetInteger("PlayerAnimState"));
        Run("wait 1");
        Assert.Equal(1, crosshair.transform.localScale.x);
        Assert.Equal(0, gun.GetInteger("PlayerAnimState"));

        // After ten seconds a zombie stands in the line of fire, and one hit leaves it at health
        // 75.
        Run("wait 10", "S");
        Assert.Equal(1, Count("Particle_BulletHit_ZombieHit(Clone)"));
        Assert.Single(Walking, z => z.health == 75);

        // Shots while paused and after isPlayerDead is set leave no particles, so the total stays
        // at the two shots above.
        Run("PauseGame", "S", "ResumeGame");
        PlayerController.isPlayerDead = true;
        Run("S");
        Assert.Equal(2, Shots);
    }

    [Fact]
    public void FourthHitKillsAndTheDyingZombieIgnoresShotsUntilRemoved()
    {
        Play(1, 1);
        Run("wait 10");
        // Aims at the nearest zombie, the one with the lowest z. Three hits leave it alive in
        // animator state 1 or 2.
        EnimyAI zombie = Walking.OrderBy(z => z.transform.position.z).First();
        Run("S", "S", "S");
        Assert.False(zombie.isDead);
        Assert.Contains(zombie.enemyAnimator.GetInteger("StateCounter"), new[] { 1, 2 });

        // After the fourth and fifth shots the score shows a single kill worth 100. The dead
        // zombie has its agent disabled, plays state 3 or 4, and is removed within two seconds.
        Assert.EndsWith("100 : SCORE | 1 : KILLED | TARGET : 5", Run("S", "S"));
        Assert.True(zombie.isDead);
        Assert.Equal(0, zombie.health);
        Assert.False(zombie.GetComponent<NavMeshAgent>().enabled);
        Assert.Contains(zombie.enemyAnimator.GetInteger("StateCounter"), new[] { 3, 4 });
        Run("wait 2");
        Assert.DoesNotContain(zombie, Zombies);
    }

    [Fact]
    public void KillingTheTargetCompletesTheLevelAndOpensTheNext()
    {
        Play(1, 1);
        // Holds S every frame, for at most 5000 frames, until the play screen closes. Level 1's
        // target of 5 kills at 100 each gives 500.
        for (int frame = 0; frame < 5000 && PlayerController.isOnPlayscreen; frame++)
            Engine.Frame(KeyCode.S);
        Assert.Equal("_PlayArea | Canvas_LevelCompletionScreen | level 1 | LIFE : 100 | 500 : SCORE | 5 : KILLED | TARGET : 5", Game.Status());
        Assert.True(Player.Obj_MainScreenButton_NextLevel.activeSelf);
        Assert.EndsWith("open levels: 1 2", Run("GoHome", "Button_MainScreen_Playbutton", "Button_ThemeSelection_1"));
    }

    [Theory]
    [InlineData(29, true)]
    [InlineData(30, false)]
    public void CompletionSavesThePlayedThemesCounterAndHidesNextAfterLevel30(int level, bool next)
    {
        // Completing theme 2's level 29 or 30 stores that level in Theme2 only. Level 30 hides the
        // Next button.
        Play(2, level);
        Player.LevelCompletedEvent();
        Assert.Equal(level, PlayerPrefs.GetInt(Theme2));
        Assert.Equal(0, PlayerPrefs.GetInt(Theme1));
        Assert.Equal(next, Player.Obj_MainScreenButton_NextLevel.activeSelf);

        // Completing level 1 afterwards does not lower the stored counter.
        Run("GoHome", "Button_MainScreen_Playbutton", "Button_ThemeSelection_2", "Button_Theme_1_Level_1");
        Player.LevelCompletedEvent();
        Assert.Equal(level, PlayerPrefs.GetInt(Theme2));
    }

    [Fact]
    public void ZombiesAtTheTargetTakeLifeUntilTheLevelFails()
    {
        Play(1, 1);
        // Console output is captured to count "Enemy Attacking" lines, and each attack costs 10
        // life, so 3 attacks leave LIFE 70. Waiting while paused must not lower it further.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        RunUntil(() => PlayerController.playerHealth < 100, "wait 0.5");
        int attacks = Regex.Matches(log.ToString(), "Enemy Attacking").Count;
        Assert.Contains("LIFE : " + (100 - 10 * attacks) + " |", Run("PauseGame", "wait 10"));

        Run("ResumeGame");
        RunUntil(() => PlayerController.isPlayerDead, "wait 0.5");
        // The log is cleared at death, so the checks below show no attacks happen after it and the
        // failed screen shows LIFE 0.
        log.GetStringBuilder().Clear();
        Assert.StartsWith("_PlayArea | Canvas_LevelFailedScreen | level 1 | LIFE : 0 |", Run("wait 60"));
        Assert.DoesNotContain("Enemy Attacking", log.ToString());
        Console.SetOut(console);
    }

    [Fact]
    public void PauseFreezesSpawningAndMovementAndResumeUndoesIt()
    {
        Play(1, 1);
        Run("wait 1");
        Vector3 position = Walking.Single().transform.position;
        // Pausing sets timeScale to 0, which holds the zombie still and blocks shots. After
        // resuming, spawning goes on.
        Assert.Contains("| Canvas_GamePauseScreen |", Run("PauseGame", "wait 10"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(position.z, Walking.Single().transform.position.z);
        Run("S");
        Assert.Equal(0, Shots);

        Assert.Contains("| Canvas_PlayScreen |", Run("ResumeGame", "wait 5"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(Walking.Count >= 2);
    }

    [Fact]
    public void NextReplayAndHomeLoadTheirScenes()
    {
        Play(1, 3);
        // Level 3 targets 12 kills and level 4 targets 14. Replay reloads level 4 and clears the
        // hit particles.
        Assert.EndsWith("level 3 | LIFE : 100 | 0 : SCORE | 0 : KILLED | TARGET : 12", Run("wait 1"));
        Assert.StartsWith("_PlayArea | Canvas_PlayScreen | level 4 |", Run("PlayNextLevel"));
        Assert.EndsWith("TARGET : 14", Run("wait 1"));
        Run("S");
        Assert.Equal(1, Shots);
        Assert.StartsWith("_PlayArea | Canvas_PlayScreen | level 4 |", Run("Replay"));
        Assert.Equal(0, Shots);
        Assert.Equal("_MainScreen | Obj_Canvas_MainScreen", Run("GoHome"));
    }

    [Fact]
    public void InterstitialShowsThreeGameSecondsAfterTheEndOnlyWhenLoaded()
    {
        Play(1, 1);
        Player.LevelFailedEvent();
        // Without a loaded ad, failing a level never shows the pre-ad banner.
        Assert.DoesNotContain("Obj_PreAdBanner", Run("wait 5"));

        Run("Replay");
        PlayerController.isAdloaded = true;
        int shown = AdmobAd.Instance().interstitialShows;
        Player.LevelCompletedEvent();
        Time.timeScale = 0;
        // With an ad loaded, the banner shows while timeScale is 0, but those seconds do not
        // count. The show count rises only between 2.9 and 3.1 seconds after timeScale is back at
        // 1.
        Assert.Contains("Obj_PreAdBanner", Run("wait 10"));
        Time.timeScale = 1;
        Run("wait 2.9");
        Assert.Equal(shown, AdmobAd.Instance().interstitialShows);
        Run("wait 0.2");
        Assert.Equal(shown + 1, AdmobAd.Instance().interstitialShows);
    }
}
