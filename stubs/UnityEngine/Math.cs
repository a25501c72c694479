//Stands in for the Unity engine: a plain replacement with only what the game's scripts call
using System;
using System.Linq;

namespace UnityEngine
{
  public struct Vector3
  {
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    //t is clamped to 0..1
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
      return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
    }

    public static float Distance(Vector3 a, Vector3 b)
    {
      return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;

    public Color(float r, float g, float b) : this(r, g, b, 1f)
    {
    }

    public Color(float r, float g, float b, float a)
    {
      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }

    public override string ToString()
    {
      // This stub prints each number in the current culture's default format, while Unity's
      // Color.ToString prints each with three decimals.
      return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
    }
  }

  public struct GradientColorKey
  {
    public Color color;
    public float time;

    public GradientColorKey(Color color, float time)
    {
      this.color = color;
      this.time = time;
    }
  }

  //Colours along 0..1, between its keys
  public class Gradient
  {
    public GradientColorKey[] colorKeys { get; set; } = new GradientColorKey[0];

    public Color Evaluate(float time)
    {
      GradientColorKey[] keys = colorKeys.OrderBy(k => k.time).ToArray();
      if (keys.Length == 0)
      {
        return new Color(1f, 1f, 1f);
      }

      //Before the first key, between two keys, or after the last
      GradientColorKey from = keys.LastOrDefault(k => k.time <= time, keys[0]);
      GradientColorKey to = keys.FirstOrDefault(k => k.time >= time, keys[keys.Length - 1]);
      float t = to.time > from.time ? (time - from.time) / (to.time - from.time) : 0f;
      // Here alpha blends from the colour keys' own alpha, where Unity takes it from the
      // gradient's separate alpha keys.
      return new Color(Mathf.Lerp(from.color.r, to.color.r, t), Mathf.Lerp(from.color.g, to.color.g, t), Mathf.Lerp(from.color.b, to.color.b, t), Mathf.Lerp(from.color.a, to.color.a, t));
    }
  }

  public static class Mathf
  {
    //Halves go to the even number
    public static float Round(float f)
    {
      return (float)Math.Round(f);
    }

    //t is clamped to 0..1
    public static float Lerp(float a, float b, float t)
    {
      return a + (b - a) * Clamp(t, 0f, 1f);
    }

    public static float Clamp(float value, float min, float max)
    {
      return Math.Min(Math.Max(value, min), max);
    }

    public static int FloorToInt(float f)
    {
      return (int)Math.Floor(f);
    }
  }
}
