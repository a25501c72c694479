/*
 * Tests the main menu's XMainMenuControl. It covers how a career profile is read from or created
 * in PlayerPrefs, which panels and titles each button shows, and the circuit, drift and sprint
 * choices with their bounds. It also covers the PlayerPrefs keys and the XMasterScene load that
 * each route into play leaves behind. Tests that need a saved career write preferences before the
 * first XMainMenuControl step, and run that step again to model coming back to the menu.
 * XGoingToScene, XPlayMode and XGarageMode are read after the buttons run to see where the game
 * goes next.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class XMainMenuTests : XSceneTest
{
  [Fact]
  public void M1_OpenReadsTheSavedCareer()
  {
    // The saved cash, name, level and car are read when the career panel opens, and shown as 500
    // $, Ann and LEVEL 3 RACER.
    PlayerPrefs.SetInt("XPlayerCash", 500);
    PlayerPrefs.SetString("XPlayerName", "Ann");
    PlayerPrefs.SetInt("XPlayerLevel", 3);
    PlayerPrefs.SetInt("XCareerCar", 2);
    XRun("XMainMenuControl", "XCareerButton");
    
    Assert.Equal(2, XGet<XMainMenuControl>("XMainMenuControl").XCareerCar);
    Assert.Equal("Ann", XText("XPlayerStatusNameText"));
    Assert.Equal("500 $", XText("XPlayerStatusCashText"));
    Assert.Equal("LEVEL 3 RACER", XText("XPlayerStatusLevelText"));
    // Opening the menu also stores XMainScreen as the target scene.
    Assert.Equal("XMainScreen", PlayerPrefs.GetString("XGoingToScene"));
  }

  [Fact]
  public void M2_CareerAsksForANameThenShowsTheStatus()
  {
    // With no saved name the career button asks for one. The name panel is shown, and the main
    // panel and first title are hidden.
    XRun("XMainMenuControl", "XCareerButton");
    Assert.True(XOn("XNewPlayerNamePanel") && XOn("XCareerPanel"));
    Assert.False(XOn("XPlayerStatusPanel") || XOn("XCareerMenuPanel") || XOn("XMainPanel") || XOn("XMainScreenTitle1"));
    
    // Confirming a name starts the career at level 1 with 20000 cash and swaps the name panel for
    // the status and career menu panels.
    XRun("XPlayerNameInput=Ann", "XCareerNameInputOK");
    Assert.Equal("Ann", PlayerPrefs.GetString("XPlayerName"));
    Assert.Equal(1, PlayerPrefs.GetInt("XPlayerLevel"));
    Assert.Equal(20000, PlayerPrefs.GetInt("XPlayerCash"));
    Assert.True(XOn("XPlayerStatusPanel") && XOn("XCareerMenuPanel"));
    Assert.False(XOn("XNewPlayerNamePanel"));
    Assert.Equal("Ann", XText("XPlayerStatusNameText"));
    
    XRun("XCareerBackButton");
    Assert.True(XOn("XMainPanel") && XOn("XMainScreenTitle1") && XOn("XMainScreenTitle2"));
    Assert.False(XOn("XCareerPanel"));
    
    //The cash shown is the cash saved
    XRun("XCareerButton");
    Assert.Equal("20000 $", XText("XPlayerStatusCashText"));
    Assert.Equal("LEVEL 1 RACER", XText("XPlayerStatusLevelText"));
  }

  [Fact]
  public void M2_EmptyNameDoesNothing()
  {
    // Confirming without typing a name saves none and keeps the name panel open.
    XRun("XMainMenuControl", "XCareerButton", "XCareerNameInputOK");
    
    Assert.Equal("", PlayerPrefs.GetString("XPlayerName"));
    Assert.True(XOn("XNewPlayerNamePanel"));
    Assert.False(XOn("XPlayerStatusPanel"));
  }

  [Fact]
  public void M3_CareerFreeRideWithoutAndWithACar()
  {
    // Without a career car, free ride targets XCarLot and leaves XPlayMode unset. The single
    // player choice keeps that target and loads XMasterScene.
    XRun("XMainMenuControl", "XCareerFreeRideButton");
    Assert.Equal("XCarLot", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("", PlayerPrefs.GetString("XPlayMode"));
    Assert.False(XOn("XCareerMenuPanel"));
    Assert.True(XOn("XSingleOrMultiplayerPanel"));
    XRun("XSinglePlayer");
    Assert.Equal("XCarLot", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
    
    // With a career car, the target and play mode are both XCareerFreeRide and the title reads
    // FREE RIDE. The multiplayer choice keeps both values.
    PlayerPrefs.SetInt("XCareerCar", 1);
    XRun("XMainMenuControl", "XCareerFreeRideButton");
    Assert.Equal("XCareerFreeRide", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XCareerFreeRide", PlayerPrefs.GetString("XPlayMode"));
    Assert.Equal("FREE RIDE", XText("XMainScreenTitle1"));
    Assert.False(XOn("XCareerMenuPanel"));
    Assert.True(XOn("XSingleOrMultiplayerPanel"));
    XRun("XMultiPlayer");
    Assert.Equal("XCareerFreeRide", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XCareerFreeRide", PlayerPrefs.GetString("XPlayMode"));
    
    //Going back drops the career's scene for a quick free ride
    XRun("XMainMenuControl", "XCareerFreeRideButton", "XBackToQuickRacePanel", "XFreeRide", "XSinglePlayer");
    Assert.Equal("XGarageScene", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XSinglePlayer", PlayerPrefs.GetString("XPlayMode"));
  }

  [Fact]
  public void M4_CareerGarageWithoutAndWithACar()
  {
    // Without a career car, the garage button sends the player to XCarLot and sets
    // XReturnToMainScreenOnExit to 1.
    XRun("XMainMenuControl", "XCareerGarageButton");
    Assert.Equal(1, PlayerPrefs.GetInt("XReturnToMainScreenOnExit"));
    Assert.Equal("XCarLot", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
    
    PlayerPrefs.SetInt("XCareerCar", 1);
    // This is cleared so the second load is seen on its own.
    Application.loadedLevelName = null;
    XRun("XMainMenuControl", "XCareerGarageButton");
    // With a career car the garage opens in XCareerMode with play mode XCareerGarage.
    Assert.Equal("XCareerMode", PlayerPrefs.GetString("XGarageMode"));
    Assert.Equal("XCareerGarage", PlayerPrefs.GetString("XPlayMode"));
    Assert.Equal("XGarageScene", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
  }

  [Fact]
  public void M5_QuickRaceMenus()
  {
    XRun("XMainMenuControl", "QuickRace");
    Assert.Equal("QUICK RACE", XText("XMainScreenTitle2"));
    Assert.False(XOn("XMainPanel"));
    
    // The drift panel hides XQuickRacePanel and disables the first title's Text component rather
    // than its object. Its back button reverses both changes.
    XRun("XQuickDriftButton");
    Assert.False(XOn("XQuickRacePanel") || XGet<Text>("XMainScreenTitle1").enabled);
    Assert.Equal("XQuickDrift", XGet<XMainMenuControl>("XMainMenuControl").XRaceType);
    XRun("XQuickDriftBackButton");
    Assert.False(XOn("XQuickDriftPanel") || XOn("XQuickDriftsAndCircuitsPanel"));
    Assert.True(XOn("XQuickRacePanel") && XGet<Text>("XMainScreenTitle2").enabled);
    
    // A back button is pressed before each open, so the circuit and sprint panels are each opened
    // from the quick race panel.
    XRun("XQuickCircuitBackButton", "XQuickCircuitButton");
    Assert.True(XOn("XQuickCircuitPanel") && XOn("XQuickDriftsAndCircuitsPanel"));
    Assert.False(XOn("XQuickDriftPanel") || XOn("XQuickRacePanel"));
    XRun("XQuickCircuitBackButton");
    Assert.False(XOn("XQuickCircuitPanel"));
    
    XRun("XQuickSprintBackButton", "XQuickSprintButton");
    Assert.True(XOn("XQuickSprintPanel"));
    Assert.False(XOn("XQuickRacePanel") || XGet<Text>("XMainScreenTitle1").enabled);
    XRun("XQuickSprintBackButton");
    Assert.False(XOn("XQuickSprintPanel"));
    
    // Free ride titles the screen FREE RIDE and shows the single or multiplayer panel. Going back
    // restores QUICK RACE and hides that panel.
    XRun("XBackToQuickRacePanel", "XFreeRide");
    Assert.Equal("FREE RIDE", XText("XMainScreenTitle1"));
    Assert.True(XOn("XSingleOrMultiplayerPanel"));
    XRun("XBackToQuickRacePanel");
    Assert.Equal("QUICK RACE", XText("XMainScreenTitle1"));
    Assert.False(XOn("XSingleOrMultiplayerPanel"));
    
    // Leaving quick race restores the main title and the main panel.
    XRun("QuickRaceBackButton");
    Assert.Equal("URBAN RACING MADNESS", XText("XMainScreenTitle1"));
    Assert.True(XOn("XMainPanel"));
    Assert.False(XOn("XQuickRacePanel"));
  }

  [Fact]
  public void M6_ChooseATrack()
  {
    // Each circuit number shows its own XTrack object, name and lap count. This is checked by
    // moving from 1 to 2 and back.
    XRun("XMainMenuControl", "XNextCircuit");
    Assert.True(XOn("XTrack2"));
    Assert.False(XOn("XTrack1") || XOn("XTrack3"));
    Assert.Equal("MOTOR CITY PARK CIRCUIT", XText("XCircuitName"));
    Assert.Equal("3 LAPS", XText("XCircuitLaps"));
    XRun("XPreviousCircuit");
    Assert.Equal("INDUSTRIAL PARK CIRCUIT", XText("XCircuitName"));
    
    // Drift numbers share the XTrack objects and name text with circuits. Three presses from drift
    // 1 reach 4, with its name and difficulty, and one previous press gives 3.
    XRun("XNextDrift", "XNextDrift", "XNextDrift");
    Assert.True(XOn("XTrack4"));
    Assert.Equal("YELLOWSTONE PARK CIRCUIT", XText("XCircuitName"));
    Assert.Equal("DIFFICULTY HARD", XText("XCircuitDifficulty"));
    XRun("XPreviousDrift");
    Assert.Equal("FOREST CIRCUIT", XText("XCircuitName"));
    
    //Opening a panel shows its own choice
    XRun("XQuickCircuitButton");
    // The circuit is back at 1 and the drift is still at 3, so the two panels show INDUSTRIAL PARK
    // and FOREST.
    Assert.Equal("INDUSTRIAL PARK CIRCUIT", XText("XCircuitName"));
    XRun("XQuickCircuitBackButton", "XQuickDriftButton");
    Assert.True(XOn("XTrack3"));
    Assert.Equal("FOREST CIRCUIT", XText("XCircuitName"));
    
    // Sprint changes only XSelectedSprint here, checked as moving from 1 to 2 and back.
    XRun("XNextSprint");
    Assert.Equal(2, XGet<XMainMenuControl>("XMainMenuControl").XSelectedSprint);
    XRun("XPreviousSprint");
    Assert.Equal(1, XGet<XMainMenuControl>("XMainMenuControl").XSelectedSprint);
  }

  [Fact]
  public void TrackSelectionsStayFrom1To6()
  {
    // Previous at 1 keeps all three choices at 1, and the circuit name text is empty at that
    // point.
    XRun("XMainMenuControl", "XPreviousCircuit", "XPreviousDrift", "XPreviousSprint");
    XMainMenuControl XMenu = XGet<XMainMenuControl>("XMainMenuControl");
    Assert.Equal(new[] { 1, 1, 1 }, new[] { XMenu.XSelectedCircuit, XMenu.XSelectedDrift, XMenu.XSelectedSprint });
    Assert.Equal("", XText("XCircuitName"));
    
    // Six presses from 1 would reach 7 but stop at 6, which shows XTrack6 with its name and laps.
    for (int XPress = 0; XPress < 6; XPress++)
    {
      XRun("XNextCircuit", "XNextDrift", "XNextSprint");
    }
    Assert.Equal(new[] { 6, 6, 6 }, new[] { XMenu.XSelectedCircuit, XMenu.XSelectedDrift, XMenu.XSelectedSprint });
    Assert.True(XOn("XTrack6"));
    Assert.Equal("FUNLAND CIRCUIT", XText("XCircuitName"));
    Assert.Equal("5 LAPS", XText("XCircuitLaps"));
  }

  [Fact]
  public void M7_StartAQuickRace()
  {
    // Only the circuit and sprint are moved. Circuit and sprint are saved as 2, drift keeps its
    // starting 1, and the race type comes from the circuit panel.
    XRun("XMainMenuControl", "QuickRace", "XQuickCircuitButton", "XNextCircuit", "XNextSprint", "XStartQuickRace");
    
    Assert.Equal("XQuickRace", PlayerPrefs.GetString("XGarageMode"));
    Assert.Equal("XQuickRace", PlayerPrefs.GetString("XPlayMode"));
    Assert.Equal("XQuickCircuit", PlayerPrefs.GetString("XRaceType"));
    Assert.Equal(2, PlayerPrefs.GetInt("XSelectedCircuit"));
    Assert.Equal(1, PlayerPrefs.GetInt("XSelectedDrift"));
    Assert.Equal(2, PlayerPrefs.GetInt("XSelectedSprint"));
    Assert.Equal("XGarageScene", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
  }

  [Fact]
  public void M8_FreeRideSingleAndMultiplayer()
  {
    // Single player free ride sets quick race garage mode and return to main screen 1, and goes to
    // the garage scene through XMasterScene.
    XRun("XMainMenuControl", "XFreeRide", "XSinglePlayer");
    Assert.Equal("XSinglePlayer", PlayerPrefs.GetString("XPlayMode"));
    Assert.Equal("XQuickRace", PlayerPrefs.GetString("XGarageMode"));
    Assert.Equal(1, PlayerPrefs.GetInt("XReturnToMainScreenOnExit"));
    Assert.Equal("XGarageScene", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
    
    //Back at the menu, the other choice
    XRun("XMainMenuControl", "XFreeRide", "XMultiPlayer");
    Assert.Equal("XMultiPlayer", PlayerPrefs.GetString("XPlayMode"));
  }

  [Fact]
  public void M9_GarageFromTheMenu()
  {
    // The menu's garage also sets return to main screen 1, but stores garage mode XGarage and play
    // mode XQuickRaceGarage.
    XRun("XMainMenuControl", "XGarage");
    
    Assert.Equal(1, PlayerPrefs.GetInt("XReturnToMainScreenOnExit"));
    Assert.Equal("XGarage", PlayerPrefs.GetString("XGarageMode"));
    Assert.Equal("XQuickRaceGarage", PlayerPrefs.GetString("XPlayMode"));
    Assert.Equal("XGarageScene", PlayerPrefs.GetString("XGoingToScene"));
    Assert.Equal("XMasterScene", Application.loadedLevelName);
  }

  [Fact]
  public void M10_Options()
  {
    // Options replaces the main title and hides the main panel. Back restores the second title and
    // shows the main panel again.
    XRun("XMainMenuControl", "XOptions");
    Assert.Equal("OPTIONS MENU", XText("XMainScreenTitle1"));
    Assert.False(XOn("XMainPanel"));
    
    XRun("XOptionsBackButton");
    Assert.Equal("SPORT TUNING RACING", XText("XMainScreenTitle2"));
    Assert.True(XOn("XMainPanel"));
    Assert.False(XOn("XOptionsPanel"));
  }

  [Fact]
  public void M11_Quit()
  {
    // The handler is attached only for the XQuit step and removed straight after it, so it does
    // not stay on the static quitting event for later tests.
    bool XQuit = false;
    System.Action XOnQuit = () => XQuit = true;
    Application.quitting += XOnQuit;
    XRun("XMainMenuControl", "XQuit");
    Application.quitting -= XOnQuit;
    
    Assert.True(XQuit);
  }
}
