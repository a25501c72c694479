/*
 * Tests the driving scene by running the XMainControllerScript step, then presses, trigger calls
 * and frame steps, and reading back component fields, active flags and texts. Each test starts
 * from empty PlayerPrefs and a null loadedLevelName. Values a test writes into PlayerPrefs before
 * the first XRun are therefore what the controller reads when it starts.
 */
using UnityEngine;
using Xunit;

public class XDrivingTests : XSceneTest
{
  /// <summary>
  /// The detector tests below expect 80 by default, 20 while the player is close and 180 in chase
  /// mode.
  /// </summary>
  static float XAISpeed()
  {
    return XGet<RCC_AICarController>("XAICar").maximumSpeed;
  }

  [Fact]
  public void D1_SinglePlayerDrive()
  {
    // Both preferences are written before the script runs, so its start sees HIGH quality and the
    // single player mode.
    PlayerPrefs.SetString("XGFXQuality", "HIGH");
    PlayerPrefs.SetString("XPlayMode", "XSinglePlayer");
    XRun("XMainControllerScript");
    
    Assert.Equal("HIGH", XGet<XMainControllerScript>("XMainController").XGFXQuality);
    Assert.True(XGet<XSinglePlayerControl>("XMainController").enabled);
    Assert.Null(GameObject.Find("XNetworkingObject1"));
  }

  [Fact]
  public void EachPlayModeSetsUpTheDrive()
  {
    PlayerPrefs.SetString("XPlayMode", "XMultiPlayer");
    XRun("XMainControllerScript");
    // Multiplayer mode enables XMultiplayerSceneControl and activates the networking object.
    Assert.True(XGet<XMultiplayerSceneControl>("XMainController").enabled);
    Assert.True(XOn("XNetworkingObject1"));
    
    //A career mode is set up as single player
    PlayerPrefs.SetString("XPlayMode", "XCareerGarage");
    // The script is run again with the new mode, and the networking object must be gone after it.
    XRun("XMainControllerScript");
    Assert.True(XGet<XSinglePlayerControl>("XMainController").enabled);
    Assert.Null(GameObject.Find("XNetworkingObject1"));
  }

  [Fact]
  public void D2_Pause()
  {
    // The first press of XPauseGameButton swaps the playing canvas for the pause menu and turns
    // off the camera's AudioListener. The second press undoes all three.
    XRun("XMainControllerScript", "XPauseGameButton");
    Assert.False(XOn("XPlayingCanvas"));
    Assert.True(XOn("XPauseMenuCanvas"));
    Assert.False(XGet<AudioListener>("XMainCamera").enabled);
    
    XRun("XPauseGameButton");
    Assert.True(XOn("XPlayingCanvas"));
    Assert.False(XOn("XPauseMenuCanvas"));
    Assert.True(XGet<AudioListener>("XMainCamera").enabled);
  }

  [Fact]
  public void D3_InGameOptions()
  {
    XRun("XMainControllerScript", "XOptionsMenuButton");
    Assert.True(XOn("XOptionsCanvas"));
    Assert.False(XOn("XPauseMenuCanvas"));
    
    // Each pair is a button and the canvas it opens. XBackToOptionsMenu must leave all three sub
    // canvases hidden, not only the one just opened.
    foreach (string[] XMenu in new[] { new[] { "XAudioMenuButton", "XAudioCanvas" }, new[] { "XGraphicsMenuButton", "XGraphicsCanvas" }, new[] { "XGamePlayMenuButton", "XGamePlayCanvas" } })
    {
      XRun(XMenu[0]);
      Assert.True(XOn(XMenu[1]));
      Assert.False(XOn("XOptionsCanvas"));
      XRun("XBackToOptionsMenu");
      Assert.False(XOn("XAudioCanvas") || XOn("XGraphicsCanvas") || XOn("XGamePlayCanvas"));
      Assert.True(XOn("XOptionsCanvas"));
    }
    
    XRun("XBackToPauseMenu");
    Assert.True(XOn("XPauseMenuCanvas"));
    Assert.False(XOn("XOptionsCanvas"));
  }

  [Fact]
  public void D4_QuitToTheMainMenu()
  {
    XRun("XMainControllerScript", "XQuitToMainMenuButton");
    
    Assert.Equal("XUrbanRacingMainScreen", Application.loadedLevelName);
  }

  [Fact]
  public void D5_AICarSlowsNearThePlayer()
  {
    // A Player stay cuts the AI speed from 80 to 20 and sets XChallengerPresent. A Player exit
    // restores 80 and clears the flag.
    XRun("XMainControllerScript", "XAIDetector.OnTriggerStay:Player");
    Assert.Equal(20f, XAISpeed());
    Assert.True(XGet<XMainControllerScript>("XMainController").XChallengerPresent);
    
    XRun("XAIDetector.OnTriggerExit:Player");
    Assert.Equal(80f, XAISpeed());
    Assert.False(XGet<XMainControllerScript>("XMainController").XChallengerPresent);
  }

  [Fact]
  public void DetectorIgnoresOtherTagsAndChaseMode()
  {
    XRun("XMainControllerScript", "XAIDetector.OnTriggerStay:Untagged");
    Assert.Equal(80f, XAISpeed());
    Assert.False(XGet<XDetectPlayer>("XAIDetector").XIsInPlayerProximity);
    // An untagged exit after a player stay keeps the speed at 20, so only a Player exit restores
    // it.
    XRun("XAIDetector.OnTriggerStay:Player", "XAIDetector.OnTriggerExit:Untagged");
    Assert.Equal(20f, XAISpeed());
    
    //In chase mode every frame sets 180 and the player is ignored
    XRun("XAIDetector.XIsInChaseMode=true", "frames:1");
    Assert.Equal(180f, XAISpeed());
    // In chase mode neither a player stay nor a player exit moves the speed off 180. The exit does
    // not clear the XChallengerPresent flag that the stay set.
    XRun("XAIDetector.OnTriggerStay:Player", "XAIDetector.OnTriggerExit:Player");
    Assert.Equal(180f, XAISpeed());
    Assert.True(XGet<XMainControllerScript>("XMainController").XChallengerPresent);
  }

  [Fact]
  public void D6_ChaseChallenge()
  {
    XRun("XMainControllerScript", "frames:1");
    Assert.False(XOn("XChallengePanel"));
    
    XRun("XRivalDetector.OnTriggerStay:Player", "frames:1");
    Assert.Same(XHost.XFind("XPlayerCar"), XGet<XMainControllerScript>("XMainController").XChasePlayer1);
    Assert.True(XOn("XChallengePanel"));
    
    // The stats panel is switched off first, so its being active afterwards shows that
    // XStartChaseChallenge turned it on.
    XHost.XFind("XChallengeStatsPanel").SetActive(false);
    XRun("XStartChaseChallenge", "frames:1");
    Assert.False(XOn("XChallengePanel"));
    Assert.True(XOn("XChallengeStatsPanel"));
    Assert.True(XGet<XDetectPlayer>("XPlayerDetector").XIsInChaseMode);
    Assert.Equal("DISTANCE \n50", XText("XChallengeDistanceText"));
  }

  [Fact]
  public void D7_GarageDoor()
  {
    // The exit runs first so the prompt starts hidden. Entering shows it, declining hides it, and
    // accepting loads XGarageScene.
    XRun("XMainControllerScript", "XGarageDoor.OnTriggerExit:Player");
    Assert.False(XOn("XEnterGaragePanel"));
    XRun("XGarageDoor.OnTriggerEnter:Player");
    Assert.True(XOn("XEnterGaragePanel"));
    
    XRun("XEnterGaragePanel.XDontEnterGarage");
    Assert.False(XOn("XEnterGaragePanel"));
    XRun("XEnterGaragePanel.XEnterGarage");
    Assert.Equal("XGarageScene", Application.loadedLevelName);
  }
}
