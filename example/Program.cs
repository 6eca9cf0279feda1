// The example host: it does the Unity player's part for the game's scripts. It loads a level as
// Unity loads its scene, runs frames, and passes on the mouse input typed on standard input, one
// command a line (README.md lists them). The game's own classes do all the rest.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads standard input until it ends or a line trims to 'quit'. Each line is split into a verb and
/// the rest, and Run acts on the pair through Host, Scenes or PlayerPrefs, returning a one-line
/// report that Main prints. Once the command has run, Main runs one Host frame so the scripts react
/// to it, except after show, pref and wait. Numbers are parsed with the invariant culture, so '0.5'
/// is read the same under any system locale.
/// </summary>
public static class Program
{
    /// <summary>
    /// Verbs that need a named object in the loaded scene. A verb that is neither handled by Run's
    /// switch nor listed here is reported as unknown.
    /// </summary>
    static readonly string[] ObjectCommands = { "grab", "enter", "exit", "click", "show" };

    public static void Main()
    {
        Console.WriteLine("Scenes: " + string.Join(", ", Scenes.Names) + ". Type 'scene NAME' to begin, 'quit' to end.");
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // Splitting only at the first space keeps an object name with spaces whole, so 'show
            // Front Tyre' gives rest 'Front Tyre'.
            string[] words = line.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            // A blank line prints nothing and runs no frame.
            if (words[0] == "") continue;
            try
            {
                Console.WriteLine(Run(words[0], rest));
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                // Both a bad number and a missing one end up here: 'move 5' throws on xy[1] before
                // MoveMouse is called. The continue means such a line runs no frame.
                Console.WriteLine("expected numbers: " + line);
                continue;
            }
            // Each input is followed by a frame, as the player runs one after the event system's.
            if (words[0] != "show" && words[0] != "pref" && words[0] != "wait") Host.Frame();
        }
    }

    static string Run(string command, string rest)
    {
        switch (command)
        {
            case "scene":
                return Scenes.Load(rest) ? "loaded " + rest : "no scene named '" + rest + "'";
            case "wait":
                // Host.Run turns seconds into frames at 60 a second, so 'wait 0.5' runs 30 frames,
                // and Main adds none after it.
                Host.Run(Number(rest));
                return "waited " + rest + " s";
            case "move":
                string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                Host.MoveMouse(Number(xy[0]), Number(xy[1]));
                return "mouse at " + xy[0] + " " + xy[1];
            case "release":
                Host.Release();
                return "released";
            case "press":
                Host.PressMouse();
                return "mouse pressed";
            case "pref":
                // Reads the stored integer under the key typed after 'pref'.
                return rest + " = " + PlayerPrefs.GetInt(rest);
        }
        if (!ObjectCommands.Contains(command)) return "unknown command '" + command + "'";
        GameObject go = Host.Find(rest);
        if (!go) return "no object named '" + rest + "' in this scene";
        if (command == "show") return Show(go);
        // Each Host call returns whether the object took the raycast. Anything that is not grab,
        // enter or exit falls through to Click.
        bool taken = command == "grab" ? Host.Grab(go) : command == "enter" ? Host.Enter(go) : command == "exit" ? Host.Exit(go) : Host.Click(go);
        return taken ? command + " " + rest : rest + " takes no raycast";
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Starts from the object's active state and transform, then appends a part for each listed
    /// component the object actually has.
    /// </summary>
    static string Show(GameObject go)
    {
        Transform t = go.transform;
        string text = go.name + (go.activeInHierarchy ? ": active" : ": inactive") + ", position " + t.position + ", rotation " + t.rotation + ", scale " + t.localScale;
        Image image = go.GetComponent<Image>();
        if (image) text += ", sprite " + (image.sprite ? image.sprite.name : "none") + ", colour " + image.color + (image.enabled ? "" : ", image hidden");
        CanvasRenderer canvasRenderer = go.GetComponent<CanvasRenderer>();
        if (canvasRenderer) text += ", alpha " + canvasRenderer.GetAlpha().ToString("F2", CultureInfo.InvariantCulture);
        CanvasGroup group = go.GetComponent<CanvasGroup>();
        if (group) text += (group.blocksRaycasts ? ", takes raycasts" : ", takes no raycast") + (group.interactable ? ", interactable" : ", not interactable");
        Animator animator = go.GetComponent<Animator>();
        if (animator) text += ", animator state " + (animator.state ?? "none");
        Renderer renderer = go.GetComponent<Renderer>();
        if (renderer) text += ", sorting layer " + (renderer.sortingLayerName ?? "Default");
        AudioSource source = go.GetComponent<AudioSource>();
        if (source) text += source.isPlaying ? ", playing " + source.clip.name : ", not playing";
        return text;
    }
}
