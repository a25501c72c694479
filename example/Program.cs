using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the host's part on the engine stand-in: builds a scene's objects, sends Awake and Start,
/// Update every frame, clicks and triggers, and prints what results.
/// Usage: dotnet run --project example -- STEP...
/// </summary>
public static class XHost
{
  //The scenes that can be built
  public static readonly string[] XSceneNames = { "XMainMenuControl", "XGarageControl", "XMainControllerScript", "XGFXOptimizer" };

  //The objects of the scene, its name and the object holding its main script
  public static readonly List<GameObject> XObjects = new List<GameObject>();
  public static string XScene;
  public static GameObject XMain;

  //Methods of a script, public or private
  const BindingFlags XAnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

  //Run the steps, then print the state
  public static int Main(string[] args)
  {
    //Application.Quit ends the run
    bool XQuit = false;
    Application.quitting += () => XQuit = true;
    
    try
    {
      foreach (string XStepText in args.TakeWhile(a => !XQuit))
      {
        //Print the scene before it is dropped
        if (XSceneNames.Contains(XStepText) && XMain != null)
        {
          XPrint();
        }
        XStep(XStepText);
      }
    }
    catch (Exception XError)
    {
      Console.Error.WriteLine("Error: " + XError.Message);
      return 1;
    }
    XPrint();
    return 0;
  }

  //One step: a scene, frames:N, key:K, Object=text, Object.field=value, or [Object.]Method[:args]
  public static void XStep(string XStepText)
  {
    if (XSceneNames.Contains(XStepText))
    {
      XLoad(XStepText);
    }
    else if (XStepText.StartsWith("frames:"))
    {
      XFrames(int.Parse(XStepText.Substring(7)));
    }
    else if (XStepText.StartsWith("key:"))
    {
      Input.keysDown.Add(Enum.Parse<KeyCode>(XStepText.Substring(4)));
    }
    else if (XStepText.Contains('='))
    {
      XSet(XStepText.Substring(0, XStepText.IndexOf('=')), XStepText.Substring(XStepText.IndexOf('=') + 1));
    }
    else
    {
      XCall(XStepText);
    }
  }

  //Drop the scene before, build this one, and send Awake then Start to every object
  public static GameObject XLoad(string XSceneName)
  {
    foreach (GameObject XOld in XObjects)
    {
      UnityEngine.Object.Destroy(XOld);
    }
    XObjects.Clear();
    XScene = XSceneName;
    
    switch (XSceneName)
    {
      case "XMainMenuControl":
        XAdd<XMainMenuControl>(XMain = XMake(XSceneName));
        break;
      
      case "XGarageControl":
        XAdd<XGarageControl>(XMain = XMake(XSceneName));
        XFind("XMainCam").AddComponent<OrbitCamera>();
        //The picker paints the garage's cars
        ColorPicker XPicker = XAdd<ColorPicker>(XFind("XColorPicker"));
        foreach (GameObject XBody in new[] { XPicker.XPlayerCar1, XPicker.XPlayerCar2, XPicker.XPlayerCar3, XPicker.XPlayerCar4, XPicker.XCareerCarBody })
        {
          XBody.AddComponent<Renderer>();
        }
        break;
      
      case "XGFXOptimizer":
        XAdd<XGFXOptimizer>(XMain = XMake(XSceneName));
        XBuildBar(XFind("XCalibratingBar"));
        XMake("RCC_Camera").AddComponent<RCC_Camera>();
        break;
      
      case "XMainControllerScript":
        XAdd<XMainControllerScript>(XMain = XMake("XMainController"));
        XMain.AddComponent<XSinglePlayerControl>().enabled = false;
        XMain.AddComponent<XMultiplayerSceneControl>().enabled = false;
        XFind("XMainCamera").AddComponent<AudioListener>();
        
        //An AI car, the player's car and a rival car apart from it, each with a detector
        GameObject XAICar = XMake("XAICar");
        XAICar.AddComponent<RCC_AICarController>().maximumSpeed = 80f;
        XDetector("XAIDetector", XAICar);
        GameObject XPlayerCar = XMake("XPlayerCar");
        XMake("XPlayerCollider", XPlayerCar).AddComponent<Collider>().tag = "Player";
        XDetector("XPlayerDetector", XPlayerCar);
        XFind("XChasePlayer2").transform.position = new Vector3(30f, 0f, 40f);
        XDetector("XRivalDetector", XFind("XChasePlayer2"));
        
        //The garage door and its panel
        XAdd<XGarageDoor>(XMake("XGarageDoor")).gameObject.AddComponent<Collider>();
        XFind("XEnterGaragePanel").AddComponent<XGarageCanvas>();
        break;
    }
    
    foreach (GameObject XObject in XObjects.ToList())
    {
      XObject.SendMessage("Awake");
    }
    foreach (GameObject XObject in XObjects.Where(o => o).ToList())
    {
      XObject.SendMessage("Start");
    }
    return XMain;
  }

  //Run frames of 0.1 s: Update goes to every enabled behaviour of every active object
  public static void XFrames(int XCount)
  {
    Time.deltaTime = 0.1f;
    for (int XFrame = 0; XFrame < XCount; XFrame++)
    {
      foreach (GameObject XObject in XObjects.Where(o => o && o.activeInHierarchy).ToList())
      {
        foreach (Behaviour XBehaviour in XObject.GetComponents<Behaviour>().Where(b => b.enabled))
        {
          XBehaviour.GetType().GetMethod("Update", XAnyMethod, null, Type.EmptyTypes, null)?.Invoke(XBehaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
      }
      Input.keysDown.Clear();
    }
  }

  //A live object of the scene by name
  public static GameObject XFind(string XName)
  {
    return XObjects.FirstOrDefault(o => o && o.name == XName) ?? throw new ArgumentException("Unknown object: " + XName);
  }

  //Print each object, on or off with its text, the PlayerPrefs and the level last asked for
  public static void XPrint()
  {
    Console.WriteLine("== " + XScene + " ==");
    foreach (GameObject XObject in XObjects.Where(o => o))
    {
      Text XText = XObject.GetComponent<Text>();
      Console.WriteLine("  " + XObject.name + (XObject.activeSelf ? " on" : " off") + (XText.text != "" ? " \"" + XText.text.Replace("\n", "\\n") + "\"" : "") + (XText.enabled ? "" : " (text off)"));
    }
    Console.WriteLine("PlayerPrefs:");
    foreach (KeyValuePair<string, object> XPref in PlayerPrefs.all)
    {
      Console.WriteLine("  " + XPref.Key + " = " + Convert.ToString(XPref.Value, CultureInfo.InvariantCulture));
    }
    Console.WriteLine("Application.LoadLevel: " + (Application.loadedLevelName ?? "none"));
  }

  //A plain object with a RectTransform, a Text and an Image
  static GameObject XMake(string XName, GameObject XParent = null)
  {
    GameObject XMade = new GameObject(XName, typeof(RectTransform), typeof(Text), typeof(Image));
    XMade.transform.SetParent(XParent?.transform);
    XObjects.Add(XMade);
    return XMade;
  }

  //Add a script and fill each of its GameObject fields with the object of that name, made where missing
  static T XAdd<T>(GameObject XObject) where T : Component
  {
    T XScript = XObject.AddComponent<T>();
    foreach (FieldInfo XField in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
    {
      XField.SetValue(XScript, XObjects.FirstOrDefault(o => o.name == XField.Name) ?? XMake(XField.Name));
    }
    return XScript;
  }

  //A detector trigger under a car
  static void XDetector(string XName, GameObject XCar)
  {
    GameObject XMade = XMake(XName, XCar);
    XMade.AddComponent<XDetectPlayer>();
    XMade.AddComponent<Collider>();
  }

  //The calibration bar: Mask holding Filler, the texts, gradients, a criteria rule and an animation rule
  static void XBuildBar(GameObject XBar)
  {
    GameObject XMask = XMake("Mask", XBar);
    XMask.transform.position = new Vector3(200f, 0f, 0f);
    ((RectTransform)XMask.transform).rect = new Rect { width = 100f, height = 20f };
    GameObject XFiller = XMake("Filler", XMask);
    XMake("PercentTxt", XBar);
    XMake("RatioTxt", XBar);
    GameObject XTarget = XMake("Target", XBar);
    XTarget.SetActive(false);
    
    UIBarScript XScript = XBar.AddComponent<UIBarScript>();
    XScript.DisplayPercentTxt = true;
    XScript.DisplayRatioTxt = true;
    XScript.HPColor = new Gradient { colorKeys = new[] { new GradientColorKey(new Color(1f, 0f, 0f), 0f), new GradientColorKey(new Color(0f, 1f, 0f), 1f) } };
    XScript.TextColor = new Gradient();
    XScript.CriteriaRules.Add(new CriteriaRule { Target = XFiller.GetComponent<Image>(), From = 0f, To = 0.2f, RuleColor = new Color(0f, 0f, 1f) });
    XScript.UpdateAnimationRules.Add(new UpdateAnimationRule { Category = UpdateAnimationRule.Categories.increase, Target = XTarget, Duration = 0.5f });
  }

  //Object.field=value sets a field or property of one of its components; Object=text types into its Text
  static void XSet(string XLeft, string XValue)
  {
    string[] XNames = XLeft.Split('.');
    //PlayerPrefs.KEY=value saves an int or a string, as an earlier session would have
    if (XNames[0] == "PlayerPrefs")
    {
      if (int.TryParse(XValue, out int XNumber))
      {
        PlayerPrefs.SetInt(XNames[1], XNumber);
      }
      else
      {
        PlayerPrefs.SetString(XNames[1], XValue);
      }
      return;
    }
    
    GameObject XObject = XFind(XNames[0]);
    if (XNames.Length == 1)
    {
      XObject.GetComponent<Text>().text = XValue;
      return;
    }
    //Object.active=true|false shows or hides it, as the scene's editor would have set it
    if (XNames[1] == "active")
    {
      XObject.SetActive(bool.Parse(XValue));
      return;
    }
    
    foreach (Component XComponent in XObject.GetComponents<Component>())
    {
      FieldInfo XField = XComponent.GetType().GetField(XNames[1]);
      PropertyInfo XProperty = XComponent.GetType().GetProperty(XNames[1]);
      if (XField != null)
      {
        XField.SetValue(XComponent, XParse(XValue, XField.FieldType));
        return;
      }
      if (XProperty != null && XProperty.CanWrite)
      {
        XProperty.SetValue(XComponent, XParse(XValue, XProperty.PropertyType));
        return;
      }
    }
    throw new ArgumentException("Unknown field: " + XLeft);
  }

  //[Object.]Method[:arg,arg] sends the message to the named object or the main one
  static void XCall(string XStepText)
  {
    string[] XParts = XStepText.Split(':', 2);
    string[] XNames = XParts[0].Split('.');
    GameObject XObject = XNames.Length == 2 ? XFind(XNames[0]) : XMain;
    string XMethodName = XNames[XNames.Length - 1];
    string[] XArgs = XParts.Length == 2 ? XParts[1].Split(',') : new string[0];
    
    //The component and method that take that many arguments
    Component XComponent = XObject?.GetComponents<Component>().FirstOrDefault(c => XMethod(c, XMethodName, XArgs.Length) != null) ?? throw new ArgumentException("Unknown step: " + XStepText);
    MethodInfo XInfo = XMethod(XComponent, XMethodName, XArgs.Length);
    object[] XValues = XArgs.Select((a, i) => XParse(a, XInfo.GetParameters()[i].ParameterType)).ToArray();
    
    if (XValues.Length == 0)
    {
      XObject.SendMessage(XMethodName);
    }
    else if (XValues.Length == 1)
    {
      XObject.SendMessage(XMethodName, XValues[0]);
    }
    else
    {
      XInfo.Invoke(XComponent, BindingFlags.DoNotWrapExceptions, null, XValues, null);
    }
  }

  static MethodInfo XMethod(Component XComponent, string XName, int XArgCount)
  {
    return XComponent.GetType().GetMethods(XAnyMethod).FirstOrDefault(m => m.Name == XName && m.GetParameters().Length == XArgCount);
  }

  //A value of a type: a Collider by its tag, a Color or Vector3 as x,y,z, or a plain value
  static object XParse(string XText, Type XType)
  {
    if (XType == typeof(Collider))
    {
      return XObjects.SelectMany(o => o.GetComponents<Collider>()).FirstOrDefault(c => c.tag == XText) ?? throw new ArgumentException("No collider tagged " + XText);
    }
    if (XType == typeof(Color) || XType == typeof(Vector3))
    {
      float[] XN = XText.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
      return XType == typeof(Color) ? new Color(XN[0], XN[1], XN[2]) : new Vector3(XN[0], XN[1], XN[2]);
    }
    return Convert.ChangeType(XText, XType, CultureInfo.InvariantCulture);
  }
}
