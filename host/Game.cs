using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Unity's part at run time: loads the menu, turns each typed command into a button click, a key
/// press or frames, and tells what the screen shows.
/// </summary>
public static class Game
{
    const string LevelButton = "Button_Theme_1_Level_";

    public static void Start()
    {
        Scenes.Register();
        Engine.Load("_MainScreen");
        Engine.Frame();
    }

    /// <summary>Runs one command and returns what the screen shows after it.</summary>
    public static string Execute(string command)
    {
        command = command.Trim();
        string[] words = command.Split(' ');
        if (command == "S")
            Engine.Frame(KeyCode.S);
        else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            for (int frame = (int)Math.Round(seconds / Engine.Step); frame > 0; frame--)
                Engine.Frame();
        }
        else
        {
            MonoBehaviour screen = Handler();
            MethodInfo method = screen.GetType().GetMethod(command, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (method == null)
                return "Unknown command: " + command;
            if (command.StartsWith(LevelButton) && !(ShownLevels(screen)?[int.Parse(command.Substring(LevelButton.Length)) - 1].interactable ?? false))
                return "Level " + command.Substring(LevelButton.Length) + " is locked";
            method.Invoke(screen, null);
            Engine.Frame();
            // A scene loaded in that frame starts in the next one, before the screen shows it.
            if (!Engine.Objects.Contains(screen.gameObject))
                Engine.Frame();
        }
        return Status();
    }

    /// <summary>The scene, its shown canvases, and the open levels or the level and its four texts.</summary>
    public static string Status()
    {
        MonoBehaviour screen = Handler();
        string status = Application.loadedLevelName + " | " + string.Join(", ", screen.GetType().GetFields()
            .Where(f => f.FieldType == typeof(GameObject) && (f.Name.Contains("Canvas") || f.Name.Contains("Banner")) && ((GameObject)f.GetValue(screen)).activeSelf)
            .Select(f => f.Name));
        Button[] levels = ShownLevels(screen);
        if (levels != null)
            status += " | open levels: " + string.Join(" ", Enumerable.Range(1, levels.Length).Where(level => levels[level - 1].interactable));
        if (screen is PlayerController player)
            status += " | level " + EnemyController.SubLevelSelectionCounter + " | " + string.Join(" | ", new[] { player.Text_Life, player.Text_Score, player.Text_EnemyKilled, player.Text_EnemyTarget }.Select(t => t.text));
        return status;
    }

    /// <summary>The scene's MainScreenHandler or PlayerController, whose methods the buttons call.</summary>
    static MonoBehaviour Handler() => (MonoBehaviour)Object.FindObjectOfType<MainScreenHandler>() ?? Object.FindObjectOfType<PlayerController>();

    static Button[] ShownLevels(MonoBehaviour screen) =>
        !(screen is MainScreenHandler menu) ? null
        : menu.Obj_Canvas_Theme_1_Screen.activeSelf ? menu.Theme_1_Locks
        : menu.Obj_Canvas_Theme_2_Screen.activeSelf ? menu.Theme_2_Locks : null;
}
