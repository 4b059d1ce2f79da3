using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the School scene's timed events: steps frames of 1/60 s for the
/// given minutes of game time and prints each log line and each change of the event text.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        float minutes = args.Length > 0 ? float.Parse(args[0]) : 20f;
        int seed = args.Length > 1 ? int.Parse(args[1]) : 7;
        TextWriter output = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);

        Engine.Clear();
        UnityEngine.Random.InitState(seed);
        SchoolScene.Build();
        Text eventText = GameObject.Find("EventText").GetComponent<Text>();
        string shown = "";
        for (int frame = 0; frame < minutes * 60f * 60f; frame++)
        {
            Engine.Step(1f / 60f);
            string stamp = $"{(int)Time.time / 60:00}:{(int)Time.time % 60:00}";
            foreach (string line in log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries))
            {
                output.WriteLine($"{stamp} {line}");
            }
            log.GetStringBuilder().Clear();
            if (eventText.text != shown)
            {
                shown = eventText.text;
                output.WriteLine($"{stamp} event text: \"{shown}\"");
            }
        }
        Console.SetOut(output);
    }
}
