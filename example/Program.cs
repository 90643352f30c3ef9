// The host's part: starts the game at the title and plays it from lines on standard input, as the
// level's button, the keyboard, the screen and the speakers would.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static string shownText = "";

    public static void Main()
    {
        Begin();
        string line;
        while ((line = Console.ReadLine()) != null)
            Command(line);
    }

    /// <summary>Loads level 0, the title.</summary>
    public static void Begin()
    {
        Scenes.Register();
        shownText = "";
        Application.Boot(0);
    }

    /// <summary>click, name up NAME, name down NAME, or frames N [KEY ...].</summary>
    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        if (words[0] == "click")
        {
            Scenes.button?.Invoke();
            Frame();
        }
        else if (words[0] == "name")
            (words[1] == "up" ? Scenes.gollumNameUpText : Scenes.gollumNameDownText).text = words[2];
        else if (words[0] == "frames")
        {
            Input.held.UnionWith(words.Skip(2));
            for (int frame = 0; frame < int.Parse(words[1]); frame++)
                Frame();
            Input.held.Clear();
            Status("gollumUp");
            Status("gollumDown");
        }
    }

    /// <summary>One frame, then what it made heard and shown.</summary>
    static void Frame()
    {
        Application.Frame();
        foreach (string sound in AudioSource.heard)
            Console.WriteLine("sound " + sound);
        AudioSource.heard.Clear();
        GameObject win = GameObject.Find("wincondition_txt");
        string text = win == null ? "" : win.GetComponent<Text>().text;
        if (win != null && text != shownText)
            Console.WriteLine("text " + text.Replace("\n", "\\n"));
        shownText = text;
    }

    /// <summary>In the fight: the gollum's name, element, hit points, x, body sprite and its right and left fists' y.</summary>
    static void Status(string name)
    {
        GameObject gollum = GameObject.Find(name);
        if (gollum == null)
            return;
        gollumPartConnector parts = gollum.GetComponent<gollumPartConnector>();
        Console.WriteLine(string.Join(" ", name, parts.gollumName, parts.elementModifier,
            "hp", Number(parts.gollumHead.GetComponent<playerHP>().hitPoints), "x", Number(gollum.transform.position.x),
            "body", parts.gollumHead.GetComponent<SpriteRenderer>().sprite?.name,
            "fists", Number(parts.gollumRightArm.transform.position.y), Number(parts.gollumLeftArm.transform.position.y)));
    }

    static string Number(float value)
    {
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
