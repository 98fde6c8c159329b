using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds a plane button for each of planes 3 to 6 as a scene would, runs
/// frames and clicks the buttons named on the command line.
/// </summary>
public static class Program
{
    static readonly MethodInfo update = typeof(UnlockPlane).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);

    public static int Main(string[] args)
    {
        int score;
        if (args.Length == 0 || !int.TryParse(args[0], out score))
        {
            Console.WriteLine("usage: dotnet run --project example -- score [plane ...]");
            return 1;
        }
        PlayerPrefs.SetInt("Score", score);

        UnlockPlane[] planes = new UnlockPlane[4];
        for (int i = 0; i < planes.Length; i++)
        {
            GameObject button = new GameObject();
            button.AddComponent<Button>();
            planes[i] = new GameObject().AddComponent<UnlockPlane>();
            planes[i].x = i + 3;
            planes[i].LockButton = button;
            planes[i].text = new GameObject();
        }
        Frame(planes);

        for (int i = 1; i < args.Length; i++)
        {
            int n;
            if (!int.TryParse(args[i], out n) || n < 3 || n > 6)
            {
                Console.WriteLine("click " + args[i] + ": no such plane button");
                continue;
            }
            UnlockPlane plane = planes[n - 3];
            // The engine calls a button's On Click only while the button is interactable.
            if (plane.LockButton.GetComponent<Button>().interactable)
            {
                Console.WriteLine("click " + n);
                plane.UnlockJahaz(n);
            }
            else
            {
                Console.WriteLine("click " + n + ": ignored, the button is not interactable");
            }
            Frame(planes);
        }
        return 0;
    }

    // Runs one frame, then prints each plane's state and the score.
    static void Frame(UnlockPlane[] planes)
    {
        foreach (UnlockPlane plane in planes)
        {
            update.Invoke(plane, null);
        }
        foreach (UnlockPlane plane in planes)
        {
            Console.WriteLine("  plane " + plane.x
                + ": interactable " + plane.LockButton.GetComponent<Button>().interactable
                + ", lock text " + (plane.text.activeSelf ? "shown" : "hidden"));
        }
        Console.WriteLine("  score " + PlayerPrefs.GetInt("Score"));
    }
}
