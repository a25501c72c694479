using UnityEngine;
using Xunit;

//The engine stand-in keeps static state, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs, with no level asked for.
/// </summary>
public abstract class XSceneTest
{
  protected XSceneTest()
  {
    PlayerPrefs.DeleteAll();
    Application.loadedLevelName = null;
  }
}
