// The console host: builds the first scene, then runs a frame after each typed command and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const string Help = "Commands: click LABEL, type TEXT, slide NAME VALUE, key CODE, touch X Y, release, wait SECONDS, quit\n";

    public static void Main()
    {
        // The loop ends at end of input, on "quit", or when Application.Quit sets Host.quit during
        // a frame.
        Console.Write(Start());
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Console.Write(Run(line));
        }
    }

    public static string Start()
    {
        Scenes.Register();
        Host.LoadScene(Scenes.First);
        // Two frames run before the first screen is drawn, so what the first scene starts in its
        // frames is already visible.
        Host.Frame();
        Host.Frame();
        return Help + Show();
    }

    public static string Run(string line)
    {
        // Only the command word is split off; arg keeps the rest whole, so "click New Game" keeps
        // its space, while args splits it again for two-value commands.
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1] : "";
        string[] args = arg.Split(' ');
        string said = "";
        int frames = 1;
        try
        {
            switch (words[0])
            {
                case "click":
                    // A button matches by object name or by the Text on the same object; First
                    // throws InvalidOperationException when nothing matches, and the catch below
                    // reports it.
                    Button button = Host.Active<Button>().First(b => b.name == arg || b.GetComponent<Text>()?.text == arg);
                    // A disabled button is not invoked; the reply says so instead.
                    if (button.interactable) button.onClick.Invoke();
                    else said = arg + " is disabled\n";
                    break;
                case "type":
                    // The text goes into the first active input field, whichever it is.
                    Host.Active<InputField>().First().text = arg;
                    break;
                case "slide":
                    Host.Active<Slider>().First(s => s.name == args[0]).value = Number(args[1]);
                    break;
                case "key":
                    // Case is ignored, so "key escape" works; an unknown name throws
                    // ArgumentException.
                    Host.PressKey(Enum.Parse<KeyCode>(arg, true));
                    break;
                case "touch":
                    Host.Touch(new Vector2(Number(args[0]), Number(args[1])));
                    break;
                case "release":
                    Host.Release();
                    break;
                case "wait":
                    // Seconds become a frame count that replaces the default single frame: with a
                    // 0.05 s frame time, "wait 1" gives 20 frames, and "wait 0" runs none.
                    frames = (int)Math.Round(Number(arg) / Host.FrameTime);
                    break;
                default:
                    // Unknown words, including an empty line, only reprint the help, though a
                    // frame still runs.
                    said = Help;
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidOperationException || e is IndexOutOfRangeException)
        {
            // Only these parse and lookup failures become a message; any other exception
            // propagates out of Main.
            said = "Cannot do: " + line + " (" + e.Message + ")\n";
        }
        // Frames run even after a failed command, so time advances with every line.
        for (int i = 0; i < frames; i++)
        {
            Host.Frame();
        }
        return said + Show();
    }

    /// <summary>
    /// Invariant culture, so a decimal point reads the same whatever the system locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>
    /// The active objects as an indented tree with their positions and UI values, then the music, the GUI labels, the cursor and the time.
    /// </summary>
    public static string Show()
    {
        StringBuilder screen = new StringBuilder("----\n");
        foreach (Transform t in Host.Active<Transform>())
        {
            // Two spaces per ancestor give the tree its shape.
            for (Transform p = t.parent; p != null; p = p.parent) screen.Append("  ");
            screen.Append(t.name);
            // A local position is printed only when it is not the origin.
            if (!t.localPosition.Equals(Vector3.zero)) screen.Append(" at " + t.localPosition);
            Text text = t.GetComponent<Text>();
            // Empty text and text equal to the object's name are skipped, so a button whose label
            // is its name prints once.
            if (text != null && !string.IsNullOrEmpty(text.text) && text.text != t.name) screen.Append(": " + text.text);
            InputField input = t.GetComponent<InputField>();
            if (input != null) screen.Append(" [" + input.text + "]");
            Slider slider = t.GetComponent<Slider>();
            if (slider != null) screen.Append(" = " + slider.value.ToString("0.##", CultureInfo.InvariantCulture));
            Button button = t.GetComponent<Button>();
            if (button != null) screen.Append(button.interactable ? " (button)" : " (button, disabled)");
            screen.Append('\n');
        }
        // Only sources flagged as playing are listed, by clip name.
        foreach (AudioSource source in Host.Active<AudioSource>().Where(s => s.isPlaying)) screen.Append("Music: " + source.clip.name + "\n");
        foreach (string label in GUI.labels) screen.Append("Label: " + label + "\n");
        screen.Append("Cursor " + (Cursor.visible ? "shown" : "hidden") + ", time " + (Time.timeScale == 0 ? "stopped" : "running") + "\n");
        return screen.ToString();
    }
}
