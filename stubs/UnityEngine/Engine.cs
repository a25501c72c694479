//Stands in for the Unity engine: a plain replacement with only what the game's scripts call
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  //The frame's time step, set by the host
  public static class Time
  {
    public static float deltaTime { get; set; }
  }

  public enum KeyCode
  {
    None,
    Escape
  }

  //The keys pressed down in this frame, set by the host
  public static class Input
  {
    public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

    public static bool GetKeyDown(KeyCode key)
    {
      return keysDown.Contains(key);
    }
  }

  //Saved settings, kept in memory; a missing key reads 0 or ""
  public static class PlayerPrefs
  {
    static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object>(StringComparer.Ordinal);

    //Every key with its value, for the host to show
    public static IEnumerable<KeyValuePair<string, object>> all
    {
      get { return prefs; }
    }

    public static int GetInt(string key)
    {
      return prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
    }

    public static void SetInt(string key, int value)
    {
      prefs[key] = value;
    }

    public static float GetFloat(string key)
    {
      return prefs.TryGetValue(key, out object value) && value is float f ? f : 0f;
    }

    public static void SetFloat(string key, float value)
    {
      prefs[key] = value;
    }

    public static string GetString(string key)
    {
      return prefs.TryGetValue(key, out object value) && value is string s ? s : "";
    }

    public static void SetString(string key, string value)
    {
      prefs[key] = value;
    }

    public static void DeleteAll()
    {
      prefs.Clear();
    }
  }

  //Scenes are engine data: a level asked for is recorded, not loaded
  public static class Application
  {
    public static string loadedLevelName { get; set; }

    public static event Action quitting;

    public static void LoadLevel(string name)
    {
      loadedLevelName = name;
    }

    public static void Quit()
    {
      quitting?.Invoke();
    }
  }

  public static class Debug
  {
    public static void Log(object message)
    {
      Console.WriteLine(message);
    }
  }

  //Keeps a field out of the Inspector
  [AttributeUsage(AttributeTargets.Field)]
  public class HideInInspector : Attribute
  {
  }
}
