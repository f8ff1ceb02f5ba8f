/*
 * Register puts one builder per scene name into Engine.Scenes. Engine.Load empties the object,
 * destroyed and timer lists and then runs the matching builder, so every GameObject these methods
 * construct joins the fresh scene. MainScreen wires the menu handler's canvases and level buttons.
 * PlayArea wires the player with its texts and gun animator, an enemy controller with its spawn
 * points and zombie prefabs, and the wall. The two play scenes differ only in their number of
 * zombie types and an extra ZombieTarget object.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the scene files hold: each builder creates a scene's objects and sets its scripts'
/// inspector fields. The player and the camera stand at the origin looking along z, toward the
/// spawn points; a wall behind the zombies catches missed shots. Prefabs are kept inactive, out
/// of play, and animation events stand in for the clips.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.Scenes["_MainScreen"] = MainScreen;
        Engine.Scenes["_PlayArea"] = () => PlayArea(6);
        Engine.Scenes["_PlayArea_2"] = () =>
        {
            // Nine zombie types instead of six, and ZombieTarget at z = 1, between the player at
            // the origin and the nearest spawn point at z = 20.
            PlayArea(9);
            new GameObject("ZombieTarget").transform.position = new Vector3(0, 0, 1);
        };
    }

    static void MainScreen()
    {
        MainScreenHandler menu = new GameObject("MainScreenHandler").AddComponent<MainScreenHandler>();
        menu.Obj_Canvas_MainScreen = new GameObject("Canvas_MainScreen");
        menu.Obj_Canvas_ThemeSelectionScreen = new GameObject("Canvas_ThemeSelectionScreen");
        menu.Obj_Canvas_Theme_1_Screen = new GameObject("Canvas_Theme_1_Screen");
        menu.Obj_Canvas_Theme_2_Screen = new GameObject("Canvas_Theme_2_Screen");
        // Thirty buttons per theme, where index n - 1 holds level n; Game.ShownLevels reads these
        // arrays to list the open levels and to refuse a locked level's command.
        menu.Theme_1_Locks = LevelButtons(1);
        menu.Theme_2_Locks = LevelButtons(2);
    }

    static Button[] LevelButtons(int theme) =>
        Enumerable.Range(1, 30).Select(level => new GameObject("Theme_" + theme + "_Level_" + level).AddComponent<Button>()).ToArray();

    static void PlayArea(int zombieTypes)
    {
        PlayerController player = new GameObject("SimpleMilitary_FPS").AddComponent<PlayerController>();
        player.Canvas_PlayScreen = new GameObject("Canvas_PlayScreen");
        player.Canvas_LevelCompletionScreen = new GameObject("Canvas_LevelCompletionScreen");
        player.Canvas_LevelFailedScreen = new GameObject("Canvas_LevelFailedScreen");
        player.Canvas_GamePauseScreen = new GameObject("Canvas_GamePauseScreen");
        player.RayCasterCamera = new GameObject("Main Camera").AddComponent<Camera>();
        player.Obj_Crosshair = new GameObject("Crosshair");
        player.Obj_ShakeCamera = new GameObject("ShakeCamera");
        // Instantiate gives a clone the source's activeSelf, so copies of these inactive prefabs
        // stay inactive, with no Start, Update, Tick or raycast hit until something activates
        // them.
        player.Particle_BulletHit = Prefab("Particle_BulletHit");
        player.Particle_BulletHit_ZombieHit = Prefab("Particle_BulletHit_ZombieHit");
        player.Obj_MainScreenButton_NextLevel = new GameObject("Button_NextLevel");
        player.clip_GunShoot = new AudioClip { name = "GunShoot" };
        player.Obj_PreAdBanner = new GameObject("PreAdBanner");
        player.Text_Life = new GameObject("Text_Life").AddComponent<Text>();
        player.Text_Score = new GameObject("Text_Score").AddComponent<Text>();
        player.Text_EnemyKilled = new GameObject("Text_EnemyKilled").AddComponent<Text>();
        player.Text_EnemyTarget = new GameObject("Text_EnemyTarget").AddComponent<Text>();
        player.particle_GunShoot = new GameObject("Particle_GunShoot").AddComponent<ParticleSystem>();
        GameObject gun = new GameObject("Gun");
        player.Obj_PlayerAnimatoHandler_script = gun.AddComponent<PlayerAnimatoHandler>();
        player.Obj_PlayerAnimatoHandler_script.playerAnimator = gun.AddComponent<Animator>();
        // Half a second of scaled time after the gun's integer parameter is set to 1,
        // changeStatetoIdle is sent to every script on Gun; at 0.02 s a frame and timeScale 1,
        // that is 25 frames.
        player.Obj_PlayerAnimatoHandler_script.playerAnimator.events[1] = (0.5f, "changeStatetoIdle");
        player.defaultScale = new Vector3(1, 1, 1);
        player.maxScale = new Vector3(1.5f, 1.5f, 1.5f);

        EnemyController enemies = new GameObject("EnemyController").AddComponent<EnemyController>();
        enemies.transform.position = new Vector3(0, 0, 40);
        enemies.Obj_PlayerController_script = player;
        enemies.EnemySpawnPoint = new[] { 20, 25, 30 }.Select(z => SpawnPoint(z)).ToArray();
        enemies.EnemyList = Enumerable.Range(1, zombieTypes).Select(type => Zombie("Zombie_" + type, player)).ToArray();
        enemies.EnemyGeneraorIntervalMin = 2;
        enemies.EnemyGeneraorIntervalMax = 4;

        // A sphere of radius 50 centred at z = 100, so a ray along +z from the origin meets it at
        // z = 50, behind every spawn point; a ray more than 30 degrees off that axis misses it,
        // since 100 × sin 30° = 50.
        Collider wall = new GameObject("Wall").AddComponent<Collider>();
        wall.transform.position = new Vector3(0, 0, 100);
        wall.radius = 50;
    }

    static Transform SpawnPoint(float z)
    {
        Transform point = new GameObject("EnemySpawnPoint").transform;
        point.position = new Vector3(0, 0, z);
        return point;
    }

    static GameObject Zombie(string name, PlayerController player)
    {
        GameObject zombie = Prefab(name);
        zombie.tag = "Enemy";
        zombie.AddComponent<EnimyAI>().Obj_PlayerController_script = player;
        zombie.AddComponent<NavMeshAgent>().stoppingDistance = 2;
        Animator animator = zombie.AddComponent<Animator>();
        // Values 1 and 2 end after 1 s with changeAnimationStateToWalkLoop, and values 3 and 4 end
        // after 2 s with EnemyDeadAnimationComplete; each event repeats every clip length until
        // the integer changes.
        animator.events[1] = animator.events[2] = (1, "changeAnimationStateToWalkLoop");
        animator.events[3] = animator.events[4] = (2, "EnemyDeadAnimationComplete");
        zombie.AddComponent<Collider>().radius = 1;
        return zombie;
    }

    static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab;
    }
}
