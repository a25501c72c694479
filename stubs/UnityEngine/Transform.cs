//Stands in for the Unity engine: a plain replacement with only what the game's scripts call
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  //Place and parent of a game object
  public class Transform : Component
  {
    internal readonly List<Transform> children = new List<Transform>();
    Transform parentTransform;

    public Vector3 position { get; set; }

    public Transform parent
    {
      get { return parentTransform; }
      set { SetParent(value); }
    }

    public void SetParent(Transform parent)
    {
      parentTransform?.children.Remove(this);
      parentTransform = parent;
      parentTransform?.children.Add(this);
    }

    //A direct child by name
    public Transform FindChild(string name)
    {
      return children.FirstOrDefault(c => c.name == name);
    }
  }

  //The transform of a UI object, with its size
  public class RectTransform : Transform
  {
    public Rect rect { get; set; }
  }

  public struct Rect
  {
    public float width;
    public float height;
  }
}
