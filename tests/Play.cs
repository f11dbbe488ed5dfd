using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game in this process as the example does: a fresh run with the given saved prefs, the
/// player's actions one a line, and what the screen and the leaderboards printed.
/// </summary>
public class Play
{
    public readonly Game Game;
    readonly StringWriter output = new StringWriter();

    /// <summary>A new run; saved prefs are cleared first unless keepPrefs, and name is saved as the nickname.</summary>
    public Play(string lang = "en_US.UTF-8", string name = "Ayla", bool keepPrefs = false, string wwwBase = null)
    {
        if (!keepPrefs) PlayerPrefs.DeleteAll();
        foreach (var type in typeof(GameController).Assembly.GetTypes())
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Environment.SetEnvironmentVariable("LANG", lang);
        Environment.SetEnvironmentVariable("WWW_BASE", wwwBase);
        Console.SetOut(output);
        Console.SetError(TextWriter.Null);
        if (name != null) PlayerPrefs.SetString("PlayerIsim", name);
        Game = new Game();
        if (name != null) Run("wait 0.5");
    }

    /// <summary>Saves only these prefs, as an earlier run would have; start with keepPrefs to use them.</summary>
    public static void Saved(params (string key, object value)[] values)
    {
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in values)
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetString(key, (string)value);
    }

    /// <summary>Runs the actions and returns what was printed since the last run.</summary>
    public string Run(string actions)
    {
        foreach (var line in actions.Split('\n')) Game.Do(line, output);
        Assert.Equal(0, Engine.ErrorCount);
        var printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    /// <summary>A component of the object of that name, shown or not.</summary>
    public static T Get<T>(string name) where T : Component => Engine.Objects.FirstOrDefault(o => o.name == name)?.GetComponent<T>();
    public static string Text(string name) => Get<Text>(name)?.text;
    public static bool Shown(string name) => GameObject.Find(name) != null;
    public static T Script<T>() where T : Component => Game.Find<T>();
}
