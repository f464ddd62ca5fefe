// The console host: plays the engine's part for the game. It starts on Title, reads one command a
// line from standard input until it ends, turns each into mouse input and frames, and prints the
// trace of what a player sees and hears.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>Empties the world, registers the four scenes and loads Title.</summary>
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        Engine.Load("Title");
    }

    /// <summary>Runs one command: click NAME, drag NAME TARGET or wait SECONDS.</summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "click") Click(words[1]);
        else if (words.Length == 3 && words[0] == "drag") Drag(words[1], words[2]);
        else if (words.Length == 2 && words[0] == "wait"
                 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            Wait(seconds);
        else if (words.Length > 0) Console.WriteLine("commands: click NAME, drag NAME TARGET, wait SECONDS");
    }

    /// <summary>Presses and releases on the object; a UI Button on it runs its onClick.</summary>
    static void Click(string name)
    {
        GameObject target = Found(name);
        if (!target) return;
        Engine.Press(Camera.main.WorldToScreenPoint(target.transform.position));
        Engine.Frame();
        Engine.Release();
        target.GetComponent<Button>()?.onClick.Invoke();
        Engine.Frame();
    }

    /// <summary>Presses on the object, moves the pointer onto the target for a frame, releases.</summary>
    static void Drag(string name, string onto)
    {
        GameObject item = Found(name), target = Found(onto);
        if (!item || !target) return;
        Engine.Press(Camera.main.WorldToScreenPoint(item.transform.position));
        Engine.Frame();
        Engine.Move(Camera.main.WorldToScreenPoint(target.transform.position));
        Engine.Frame();
        Engine.Release();
        Engine.Frame();
    }

    static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0; i--) Engine.Frame();
    }

    static GameObject Found(string name)
    {
        GameObject go = GameObject.Find(name);
        if (!go) Console.WriteLine("no " + name + " here");
        return go;
    }

    static void Main()
    {
        Engine.Out = Console.Out;
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }
}
