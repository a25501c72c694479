using UnityEngine;
using UnityEngine.UI;
using Xunit;

//The engine stand-in keeps static state, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs, with no level asked for, and plays its scene through
/// the steps of example/.
/// </summary>
public abstract class XSceneTest
{
  protected XSceneTest()
  {
    PlayerPrefs.DeleteAll();
    Application.loadedLevelName = null;
  }

  //Run steps as the example does
  protected static void XRun(params string[] XSteps)
  {
    foreach (string XStep in XSteps)
    {
      XHost.XStep(XStep);
    }
  }

  protected static bool XOn(string XName)
  {
    return XHost.XFind(XName).activeSelf;
  }

  protected static string XText(string XName)
  {
    return XHost.XFind(XName).GetComponent<Text>().text;
  }

  protected static T XGet<T>(string XName)
  {
    return XHost.XFind(XName).GetComponent<T>();
  }
}
