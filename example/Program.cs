using System;
using UnityEngine;

/// <summary>
/// Starts the game: reads the saved PlayerPrefs, plays the actions read from standard input, and
/// saves the PlayerPrefs when the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var prefs = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
        if (string.IsNullOrEmpty(prefs)) prefs = "PlayerPrefs.txt";
        PlayerPrefs.Load(prefs);
        var game = new Game();
        string line;
        while ((line = Console.ReadLine()) != null && game.Do(line, Console.Out)) { }
        PlayerPrefs.Save(prefs);
    }
}
