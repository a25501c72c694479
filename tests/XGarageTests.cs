/*
 * Tests the garage scene's XGarageControl. It covers the part levels saved per car in PlayerPrefs,
 * car, rims and driving mode cycling with their bounds, brakes and engine part texts, and the
 * paint preview, apply and cancel. It also covers panel navigation and where the race, escape and
 * exit actions send the player. Running the XGarageControl step again inside a test models a later
 * visit, which checks that a choice is read back from PlayerPrefs. A scene change shows up as
 * XGoingToScene in PlayerPrefs together with Application.loadedLevelName. Several tests clear
 * loadedLevelName partway through to show that a step loads nothing.
 */
using UnityEngine;
using Xunit;

public class XGarageTests : XSceneTest
{
  //The colour that a garage car's body is painted
  static Color XBody(string XCar)
  {
    // Renderer.material returns the renderer's own material instance, so each car's paint is read
    // separately.
    return XGet<Renderer>(XCar).material.color;
  }

  [Fact]
  public void G1_FirstVisitSetsUpTheSelections()
  {
    // With empty preferences the first visit must store level 1 for rims, brakes and spoiler on
    // cars 1 to 3. Keys are built as XSelected, part, Q and car number, for example
    // XSelectedBrakesQ2.
    XRun("XGarageControl");
    
    foreach (string XPart in new[] { "Rims", "Brakes", "Spoiler" })
    {
      for (int XCar = 1; XCar <= 3; XCar++)
      {
        Assert.Equal(1, PlayerPrefs.GetInt("XSelected" + XPart + "Q" + XCar));
      }
    }
    // Only car 1's level 1 objects are expected to be active, and XGoingToScene is set to
    // XMainScreen.
    Assert.True(XOn("XRims1") && XOn("XBrakes1") && XOn("XSpoiler1"));
    Assert.False(XOn("XRims2") || XOn("XBrakes2") || XOn("XSpoiler2"));
    Assert.Equal("XMainScreen", PlayerPrefs.GetString("XGoingToScene"));
  }

  [Fact]
  public void LaterVisitShowsTheSavedSelections()
  {
    // Only car 1's keys are preset. The last assert shows the first visit defaults are then not
    // written: car 2's rims key stays unset and GetInt returns 0.
    PlayerPrefs.SetInt("XSelectedRimsQ1", 3);
    PlayerPrefs.SetInt("XSelectedBrakesQ1", 2);
    PlayerPrefs.SetInt("XSelectedSpoilerQ1", 3);
    XRun("XGarageControl");
    
    Assert.True(XOn("XRims3") && XOn("XBrakes2") && XOn("XSpoiler3"));
    Assert.False(XOn("XRims1") || XOn("XBrakes1") || XOn("XSpoiler1"));
    Assert.Equal(0, PlayerPrefs.GetInt("XSelectedRimsQ2"));
  }

  [Fact]
  public void G2_ChooseACar()
  {
    // XNextCar moves from car 1 to car 2. The orbit camera targets XPlayerCar2, car 2's texts are
    // shown, and XSelectedCarToPaint follows to 2.
    XRun("XGarageControl", "XNextCar");
    Assert.Same(XHost.XFind("XPlayerCar2").transform, XGet<OrbitCamera>("XMainCam").target);
    Assert.Equal("ORION\nBOOSTER R", XText("XCarNameText"));
    Assert.Equal("TOP SPEED            240 km/h", XText("XCarTopSpeedText"));
    Assert.Equal(2, XGet<ColorPicker>("XColorPicker").XSelectedCarToPaint);
    
    XRun("XPreviousCar");
    Assert.Same(XHost.XFind("XPlayerCar1").transform, XGet<OrbitCamera>("XMainCam").target);
    Assert.Equal("1976 APOLLO\nGTO", XText("XCarNameText"));
    Assert.Equal(1, XGet<ColorPicker>("XColorPicker").XSelectedCarToPaint);
  }

  [Fact]
  public void G3_DrivingMode()
  {
    // The shown and stored modes differ: RACING is stored as XRacing and ARCADE as XSemiArcade.
    XRun("XGarageControl", "XGoToDrivingModePanel", "XNextDrivingMode");
    Assert.False(XOn("XMainPanel"));
    Assert.Equal("RACING", XText("XDrivingModeText"));
    Assert.Equal("XRacing", XGet<XGarageControl>("XGarageControl").XDrivingMode);
    
    XRun("XPreviousDrivingMode");
    Assert.Equal("ARCADE", XText("XDrivingModeText"));
    Assert.Equal("XSemiArcade", XGet<XGarageControl>("XGarageControl").XDrivingMode);
  }

  [Fact]
  public void CarRimsAndDrivingModeStayInRange()
  {
    //At the lower bound the car and mode texts are refreshed and nothing moves
    XRun("XGarageControl", "XPreviousCar", "XPreviousDrivingMode", "XPreviousRims");
    Assert.Equal("1976 APOLLO\nGTO", XText("XCarNameText"));
    Assert.Equal("ARCADE", XText("XDrivingModeText"));
    Assert.True(XOn("XRims1"));
    
    // Thirteen presses pass every upper bound. Rims from 1 would reach 14 but stop at 13 with
    // XRims12 off, and the car stops at 4 and the mode at DRIFT.
    for (int XPress = 0; XPress < 13; XPress++)
    {
      XRun("XNextCar", "XNextDrivingMode", "XNextRims");
    }
    Assert.Equal(4, XGet<XGarageControl>("XGarageControl").XSelectedQuickRaceCar);
    Assert.Equal("AGENA SV", XText("XCarNameText"));
    Assert.Equal("DRIFT", XText("XDrivingModeText"));
    Assert.True(XOn("XRims13"));
    Assert.False(XOn("XRims12"));
  }

  [Fact]
  public void G4_Rims()
  {
    // XNextRims moves car 1's rims from level 1 to level 2.
    XRun("XGarageControl", "XNextRims");
    Assert.True(XOn("XRims2"));
    Assert.False(XOn("XRims1"));
    
    //Each choice is kept for the next visit
    XRun("XGarageControl");
    Assert.True(XOn("XRims2"));
    // XPreviousRims runs before the revisit, so stepping back down to 1 is saved as well.
    XRun("XPreviousRims", "XGarageControl");
    Assert.True(XOn("XRims1"));
    Assert.False(XOn("XRims2"));
  }

  [Fact]
  public void G5_Brakes()
  {
    // Opening brakes hides the performance panel and the rims object with it. Both return after
    // XBrakesButtonBack.
    XRun("XGarageControl", "XBrakesButton");
    Assert.True(XOn("XBrakesPanel") && XOn("XBrakes1"));
    Assert.False(XOn("XPerformancePanel") || XOn("XRims1"));
    
    // Each level button turns its own brakes object on and the others off. Going from 3 down to 1
    // checks that a lower level can be picked after a higher one.
    XRun("XBrakesLevel2");
    Assert.True(XOn("XBrakes2"));
    Assert.False(XOn("XBrakes1") || XOn("XRims1"));
    XRun("XBrakesLevel3");
    Assert.True(XOn("XBrakes3"));
    XRun("XBrakesLevel1");
    Assert.True(XOn("XBrakes1"));
    Assert.False(XOn("XBrakes3"));
    
    XRun("XBrakesButtonBack");
    Assert.True(XOn("XPerformancePanel") && XOn("XRims1"));
    Assert.False(XOn("XBrakesPanel"));
    
    //Car 2 shows its own level, kept for the next visit
    XRun("XNextCar", "XBrakesLevel3");
    Assert.True(XOn("XBrakes3"));
    XRun("XGarageControl");
    // Car 2's level is saved under its own key, XSelectedBrakesQ2, apart from car 1.
    Assert.Equal(3, PlayerPrefs.GetInt("XSelectedBrakesQ2"));
  }

  [Fact]
  public void G6_EngineParts()
  {
    // In XGarage mode the part titles carry no cost and the install button text is empty, unlike
    // the career garage test below.
    PlayerPrefs.SetString("XGarageMode", "XGarage");
    XRun("XGarageControl", "XEnginePart1Select");
    Assert.Equal("COLD AIR INTAKE", XText("XEnginePartsTitle"));
    Assert.Equal("HORSEPOWER\n+ 5", XText("XEnginePartsDetail1"));
    XRun("XEnginePart2Select");
    Assert.Equal("PERFORMANCE EXHAUST", XText("XEnginePartsTitle"));
    XRun("XEnginePart3Select");
    Assert.Equal("CAT BACK EXHAUST", XText("XEnginePartsTitle"));
    Assert.Equal("ACCELERATION\n+ 8", XText("XEnginePartsDetail2"));
    XRun("XEnginePart4Select");
    Assert.Equal("RACING CAMSHAFTS", XText("XEnginePartsTitle"));
    Assert.Equal("", XText("XInstallEnginePartButtonText"));
  }

  [Fact]
  public void CareerGarageShowsCostsAndPaintsTheCareerCar()
  {
    // With XCareerCar set, the career garage texts are shown. Each part title gains a cost of 100
    // $, the install button reads BUY PART and the race button reads FREE RIDE.
    PlayerPrefs.SetInt("XCareerCar", 1);
    XRun("XMainMenuControl", "XCareerGarageButton", "XGarageControl", "XEnginePart1Select");
    Assert.Equal("COLD AIR INTAKE\n\nCOST \n100 $", XText("XEnginePartsTitle"));
    Assert.Equal("BUY PART", XText("XInstallEnginePartButtonText"));
    Assert.Equal("FREE RIDE", XText("RaceOrTestDriveButtonText"));
    XRun("XEnginePart4Select");
    Assert.Equal("RACING CAMSHAFTS\n\nCOST \n100 $", XText("XEnginePartsTitle"));
    
    // Applying red paints XCareerCarBody and saves it under the XCar99 keys while XPlayerCar1
    // stays white. Career paint is therefore kept apart from car 1.
    XRun("XColorPicker.XSelectedColor=1,0,0", "XApplySelectedColorButton");
    Assert.Equal(new Color(1f, 0f, 0f), XBody("XCareerCarBody"));
    Assert.Equal(1f, PlayerPrefs.GetFloat("XCar99ColorR"));
    Assert.Equal(new Color(1f, 1f, 1f), XBody("XPlayerCar1"));
  }

  [Fact]
  public void G7_Paint()
  {
    // After one frame the picked colour shows on car 1 while the body paint panel is open, before
    // anything is applied.
    Color XPicked = new Color(0.2f, 0.4f, 0.6f);
    XRun("XGarageControl", "XBodyPaintsButton", "XColorPicker.XSelectedColor=0.2,0.4,0.6", "frames:1");
    Assert.True(XOn("XBodyPaintPanel"));
    Assert.False(XOn("XPaintPanel"));
    Assert.Equal(XPicked, XBody("XPlayerCar1"));
    
    // Apply saves the colour into XCar1ColorR, G and B. A colour picked after that is shown on the
    // car but not saved.
    XRun("XApplySelectedColorButton", "XColorPicker.XSelectedColor=0,0,1", "frames:1");
    Assert.Equal(XPicked, new Color(PlayerPrefs.GetFloat("XCar1ColorR"), PlayerPrefs.GetFloat("XCar1ColorG"), PlayerPrefs.GetFloat("XCar1ColorB")));
    Assert.Equal(new Color(0f, 0f, 1f), XBody("XPlayerCar1"));
    
    //Cancel brings the saved colour back
    XRun("XCancelSelectedColorButton");
    Assert.Equal(XPicked, XBody("XPlayerCar1"));
    Assert.Equal(XPicked, XGet<ColorPicker>("XColorPicker").XSelectedColor);
    
    //Once the paint panel is closed the picked colour is not shown
    XRun("XBodyPaintsBack", "XColorPicker.XSelectedColor=0,1,0", "frames:1");
    Assert.True(XOn("XPaintPanel"));
    Assert.False(XOn("XBodyPaintPanel"));
    Assert.Equal(XPicked, XBody("XPlayerCar1"));
    
    // XNonPearlPaints hides the pearl effects panel and XPearlPaintEffects shows it.
    XRun("XNonPearlPaints");
    Assert.False(XOn("XPearlEffectsPanel"));
    XRun("XPearlPaintEffects");
    Assert.True(XOn("XPearlEffectsPanel"));
  }

  [Fact]
  public void G8_GaragePanels()
  {
    XRun("XGarageControl");
    string[,] XPanels =
    {
      //Button, back button, panel, panel left
      { "XCustomize", "XCustomizeBackButton", "XCustomizePanel", "XMainPanel" },
      { "XVisualsButton", "XVisualsBackButton", "XVisualsPanel", "XCustomizePanel" },
      { "XPerformanceButton", "XPerformanceBackButton", "XPerformancePanel", "XCustomizePanel" },
      { "XEngineButton", "XEngineBackButton", "XEnginePanel", "XPerformancePanel" },
      { "XPaintButton", "XPaintBackButton", "XPaintPanel", "XVisualsPanel" },
      { "XRimsButton", "XRimsBackButton", "XRimsPanel", "XVisualsPanel" },
      { "XSpoilersButton", "XSpoilersBackButton", "XSpoilersPanel", "XVisualsPanel" },
      { "XCarHeightButton", "XCarHeightBackButton", "XCarHeightPanel", "XVisualsPanel" },
      { "XExtrasButton", "XExtrasBackButton", "XExtrasPanel", "XVisualsPanel" },
      { "XTransmissionButton", "XTransmissionButtonBack", "XTransmissionPanel", "XPerformancePanel" },
      { "XECUButton", "XECUButtonBack", "XECUPanel", "XPerformancePanel" },
      { "XSuspensionButton", "XSuspensionButtonBack", "XSuspensionPanel", "XPerformancePanel" },
      { "XWeightRButton", "XWeightRButtonBack", "XWeightReductionPanel", "XPerformancePanel" },
      { "XNitrousButton", "XNitrousButtonBack", "XNitrousPanel", "XPerformancePanel" },
      { "XTurboButton", "XTurboButtonBack", "XTurboChargerPanel", "XPerformancePanel" },
      { "XPhotoButton", "XPhotoModeBack", "XPhotoPanel", "XMainPanel" }
    };
    // Each row opens a panel, checks that the panel it left is hidden, then goes back and checks
    // the reverse. The button name is passed as the assert message, so a failing row can be told
    // apart.
    for (int XRow = 0; XRow < XPanels.GetLength(0); XRow++)
    {
      XRun(XPanels[XRow, 0]);
      Assert.True(XOn(XPanels[XRow, 2]), XPanels[XRow, 0]);
      Assert.False(XOn(XPanels[XRow, 3]), XPanels[XRow, 0]);
      XRun(XPanels[XRow, 1]);
      Assert.False(XOn(XPanels[XRow, 2]), XPanels[XRow, 1]);
      Assert.True(XOn(XPanels[XRow, 3]), XPanels[XRow, 1]);
    }
  }

  [Fact]
  public void G9_Race()
  {
    // The menu's XGarage step sets the play mode first. XRaceButton then stores car 2 and the
    // racing mode, sets XFreeRideScene2 as the target and loads XMasterScene.
    XRun("XMainMenuControl", "XGarage", "XGarageControl", "XNextDrivingMode", "XNextCar", "XRaceButton");
    
    Assert.Equal("XRacing", PlayerPrefs.GetString("XDrivingMode"));
    Assert.Equal(2, PlayerPrefs.GetInt("XSelectedQuickRaceCar"));
    Assert.Equal("XFreeRideScene2", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
  }

  [Fact]
  public void RaceGoesToTheSceneOfEachPlayMode()
  {
    // The play mode is changed between presses after XGarageControl has run, so XRaceButton reads
    // the mode at the time of the press.
    XRun("XGarageControl");
    PlayerPrefs.SetString("XPlayMode", "XSinglePlayer");
    XRun("XRaceButton");
    Assert.Equal("XFreeRideScene2", PlayerPrefs.GetString("XGoingToScene"));
    PlayerPrefs.SetString("XPlayMode", "XMultiPlayer");
    XRun("XRaceButton");
    Assert.Equal("XFreeRideMultiplayerBig", PlayerPrefs.GetString("XGoingToScene"));
    
    //Another play mode saves the driving mode and goes nowhere
    PlayerPrefs.SetString("XPlayMode", "XCareerGarage");
    // Both values are reset first, so finding them unchanged shows that the press chose no scene.
    PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
    Application.loadedLevelName = null;
    XRun("XNextDrivingMode", "XRaceButton");
    Assert.Equal("XRacing", PlayerPrefs.GetString("XDrivingMode"));
    Assert.Equal("XMainScreen", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Null(Application.loadedLevelName);
  }

  [Fact]
  public void CircuitAndDriftNumbersGoToTheirScenes()
  {
    // The expected scene for track number n is XScenes[n], the same for both race types. For
    // example, number 4 gives XCircuit1.
    string[] XScenes = { "XMainScreen", "XDrift1", "XDrift2", "XDrift3", "XCircuit1", "XCircuit2", "XCircuit3" };
    XRun("XGarageControl", "XNextCar");
    PlayerPrefs.SetString("XPlayMode", "XQuickRace");
    foreach (string XRaceType in new[] { "XQuickCircuit", "XQuickDrift" })
    {
      PlayerPrefs.SetString("XRaceType", XRaceType);
      
      //A number outside 1 to 6 leaves the main screen
      for (int XTrack = 0; XTrack <= 6; XTrack++)
      {
        // This is reset before each press, since otherwise a press that chose nothing would still
        // show the previous track's scene.
        PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
        PlayerPrefs.SetInt(XRaceType == "XQuickCircuit" ? "XSelectedCircuit" : "XSelectedDrift", XTrack);
        XRun("XRaceButton");
        Assert.Equal(XScenes[XTrack], PlayerPrefs.GetString("XGoingToScene"));
      }
    }
    // The car chosen by XNextCar before the loop is stored as 2, and XMasterScene is loaded.
    Assert.Equal(2, PlayerPrefs.GetInt("XSelectedQuickRaceCar"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
  }

  [Fact]
  public void G10_EscapeLeavesTheGarage()
  {
    //A quick race player on a new profile goes back to the main screen
    XRun("XMainMenuControl", "XStartQuickRace", "XGarageControl");
    //The garage's Start has stored the main screen already
    PlayerPrefs.SetString("XGoingToScene", "XGarageScene");
    // With loadedLevelName cleared, a frame without Escape must load nothing.
    Application.loadedLevelName = null;
    XRun("frames:1");
    Assert.Null(Application.loadedLevelName);
    
    // Escape stores XMainScreen, keeps the XQuickRace play mode the menu set, and loads
    // XMasterScene.
    XRun("key:Escape", "frames:1");
    Assert.Equal("XMainScreen", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XQuickRace", PlayerPrefs.GetString("XPlayMode"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
  }

  [Fact]
  public void ExitGarageBySavedReturn()
  {
    //The career garage goes on to the career free ride, after the menu's garage too
    PlayerPrefs.SetInt("XCareerCar", 1);
    // XCareerCar is set so the career garage button leads to the garage rather than the car lot.
    // XExitGarage then sets both play mode and target scene to XCareerFreeRide.
    XRun("XMainMenuControl", "XGarage", "XCareerGarageButton", "XGarageControl", "XExitGarage");
    Assert.Equal("XCareerFreeRide", PlayerPrefs.GetString("XPlayMode"));
    Assert.Equal("XCareerFreeRide", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
    
    //Any other value does nothing
    PlayerPrefs.SetInt("XReturnToMainScreenOnExit", 2);
    Application.loadedLevelName = null;
    XRun("XExitGarage");
    Assert.Null(Application.loadedLevelName);
  }
}
