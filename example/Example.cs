// The start: does the engine's part for the scripts in src/, on the stand-in in stubs/.
using System;
using System.Linq;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// Replaced by each LoadScene and read by Main and the tests.
    /// </summary>
    public static GameObject Camera, Boss, Window;

    /// <summary>
    /// Sends Awake to every object before Start to any, as Unity does.
    /// </summary>
    public static void LoadScene(int answer)
    {
        // The list is static, so without clearing, Find could return an earlier load's objects.
        GameObject.scene.Clear();
        Camera = new GameObject("Main Camera");
        Camera.AddComponent<GameController>().WindowHasOpen = true;
        Boss = new GameObject("Boss");
        Boss.AddComponent<SpriteRenderer>();
        Boss.AddComponent<BossController>();
        Window = new GameObject("DialogWindow");
        Window.AddComponent<DialogWindowController>().answer = answer;
        foreach (var button in new[] { "Yes", "No", "Ok" })
            new GameObject("DialogWindowButton" + button).transform.parent = Window.transform;
        new GameObject("DialogWindowExit").transform.parent = Window.transform;
        // ToArray snapshots the list for each message, so handlers that create objects don't
        // change it mid-loop.
        foreach (var message in new[] { "Awake", "Start" })
            foreach (var obj in GameObject.scene.ToArray())
                obj.SendMessage(message);
    }

    public static void Main(string[] args)
    {
        // A numeric first argument sets the starting answer: "-1 Boss" loads with -1 and presses
        // Boss.
        var numbered = args.Length > 0 && int.TryParse(args[0], out _);
        LoadScene(numbered ? int.Parse(args[0]) : 0);
        foreach (var name in args.Skip(numbered ? 1 : 0))
        {
            // Find skips inactive objects, so a button under a hidden window prints this line.
            var obj = GameObject.Find(name);
            if (obj == null)
            {
                Console.WriteLine($"{name}: no active object");
                continue;
            }
            foreach (var message in new[] { "OnMouseDown", "OnMouseUp" })
            {
                obj.SendMessage(message);
                Console.WriteLine($"{name} {message}: boss {Boss.transform.localScale.x} {Boss.GetComponent<SpriteRenderer>().material.shader.name}, answer "
                    + $"{Window.GetComponent<DialogWindowController>().answer}, WindowHasOpen {Camera.GetComponent<GameController>().WindowHasOpen}, shown {Window.activeSelf}");
            }
        }
    }
}
