//Stands in for the Unity engine's UI: a plain replacement with only what the game's scripts call
namespace UnityEngine.UI
{
  //What a UI element draws with
  public class Graphic : Behaviour
  {
    public Color color { get; set; } = new Color(1f, 1f, 1f);
  }

  public class Text : Graphic
  {
    public string text { get; set; } = "";
  }

  public class Image : Graphic
  {
  }
}
