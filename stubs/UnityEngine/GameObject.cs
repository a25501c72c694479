//Stands in for the Unity engine: a plain replacement with only what the game's scripts call
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  //An object of the scene, holding components
  public sealed class GameObject : Object
  {
    //The live objects, in the order they were made
    internal static readonly List<GameObject> live = new List<GameObject>();

    internal readonly List<Component> components = new List<Component>();
    bool active = true;

    public string tag { get; set; } = "Untagged";

    public Transform transform { get; private set; }

    public GameObject(string name) : this(name, new Type[0])
    {
    }

    //A RectTransform among the types becomes its transform
    public GameObject(string name, params Type[] components)
    {
      this.name = name;
      transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
      transform.gameObject = this;
      this.components.Add(transform);
      foreach (Type type in components.Where(t => t != typeof(RectTransform)))
      {
        AddComponent(type);
      }
      live.Add(this);
    }

    public Component AddComponent(Type componentType)
    {
      Component component = (Component)Activator.CreateInstance(componentType);
      component.gameObject = this;
      components.Add(component);
      return component;
    }

    public T AddComponent<T>() where T : Component
    {
      return (T)AddComponent(typeof(T));
    }

    public T GetComponent<T>()
    {
      return components.OfType<T>().FirstOrDefault();
    }

    public T[] GetComponents<T>()
    {
      return components.OfType<T>().ToArray();
    }

    //Itself, then its children
    public T GetComponentInChildren<T>()
    {
      T found = GetComponent<T>();
      for (int i = 0; found == null && i < transform.children.Count; i++)
      {
        found = transform.children[i].gameObject.GetComponentInChildren<T>();
      }
      return found;
    }

    public void SetActive(bool value)
    {
      active = value;
    }

    public bool activeSelf
    {
      get { return active; }
    }

    //Active, with all of its parents
    public bool activeInHierarchy
    {
      get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }

    //A live active object by name
    public static GameObject Find(string name)
    {
      return live.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public void SendMessage(string methodName)
    {
      Send(methodName, new object[0]);
    }

    public void SendMessage(string methodName, object value)
    {
      Send(methodName, new object[] { value });
    }

    //Calls the method, public or private, on each component that has it
    void Send(string methodName, object[] args)
    {
      foreach (Component component in components.ToList())
      {
        MethodInfo method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
          .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
        method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
      }
    }
  }
}
