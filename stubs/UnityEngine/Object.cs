//Stands in for the Unity engine: a plain replacement with only what the game's scripts call
using System.Linq;

namespace UnityEngine
{
  //The base of every engine object
  public class Object
  {
    //Set once the object is destroyed
    internal bool destroyed;

    //Name
    public virtual string name { get; set; }

    //False for null and for a destroyed object
    public static implicit operator bool(Object obj)
    {
      return (object)obj != null && !obj.destroyed;
    }

    //Destroys an object, and with a game object its components and children
    public static void Destroy(Object obj)
    {
      //Game object
      if (obj is GameObject gameObject)
      {
        foreach (Transform child in gameObject.transform.children.ToList())
        {
          Destroy(child.gameObject);
        }
        foreach (Component component in gameObject.components)
        {
          component.destroyed = true;
        }
        gameObject.transform.SetParent(null);
        GameObject.live.Remove(gameObject);
      }

      //Component
      if (obj is Component other)
      {
        other.gameObject.components.Remove(other);
      }
      obj.destroyed = true;
    }

    //The first component of this type on the live active objects
    public static T FindObjectOfType<T>() where T : Object
    {
      return GameObject.live.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }
  }

  //A part of a game object
  public class Component : Object
  {
    //Owner
    public GameObject gameObject { get; internal set; }

    public Transform transform
    {
      get { return gameObject.transform; }
    }

    public string tag
    {
      get { return gameObject.tag; }
      set { gameObject.tag = value; }
    }

    public override string name
    {
      get { return gameObject.name; }
      set { gameObject.name = value; }
    }

    public T GetComponent<T>()
    {
      return gameObject.GetComponent<T>();
    }

    //Itself, then its parents
    public T GetComponentInParent<T>()
    {
      for (Transform current = transform; current != null; current = current.parent)
      {
        T found = current.gameObject.GetComponent<T>();
        if (found != null)
        {
          return found;
        }
      }
      return default(T);
    }

    public T GetComponentInChildren<T>()
    {
      return gameObject.GetComponentInChildren<T>();
    }
  }

  //A component that can be turned on and off
  public class Behaviour : Component
  {
    public bool enabled { get; set; } = true;
  }

  public class MonoBehaviour : Behaviour
  {
  }

  public class Collider : Component
  {
  }

  public class AudioListener : Behaviour
  {
  }

  //Draws a body with its material
  public class Renderer : Component
  {
    public Material material { get; set; } = new Material();
  }

  public class Material : Object
  {
    public Color color { get; set; } = new Color(1f, 1f, 1f);
  }
}
