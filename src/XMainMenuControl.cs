using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main menu state machine: switches panels and titles, and stores the player's choices in
/// PlayerPrefs before loading "XMasterScene", which reads "XGoingToScene" and the mode keys.
/// </summary>
public class XMainMenuControl : MonoBehaviour
{
  //Objects
  public GameObject XQuickDriftsAndCircuitsPanel;
  
  //Track panels
  public GameObject XTrack1;
  public GameObject XTrack2;
  public GameObject XTrack3;
  public GameObject XTrack4;
  public GameObject XTrack5;
  public GameObject XTrack6;
 
  //Track info
  public GameObject XCircuitName;
  public GameObject XCircuitLaps;
  public GameObject XCircuitDifficulty;
  /// <summary>
  /// Track selections run from 1 to 6; the next and previous buttons clamp to that range, so the
  /// switches never go past case 6.
  /// </summary>
  public int XSelectedCircuit = 1;
  public int XSelectedDrift = 1;
  public int XSelectedSprint = 1;
  /// <summary>
  /// "XNone" until a quick race button sets it, so a race started without one stores "XNone" as the
  /// race type.
  /// </summary>
  public string XRaceType = "XNone";
  
  //Career car
  public int XCareerCar;
  
  //Player info
  public int XPlayerCash;
  public int XPlayerLevel;
  /// <summary>
  /// An empty name means no career exists yet; the career button then asks for a name.
  /// </summary>
  public string XPlayerName = string.Empty;
  
  //Main screen
  public GameObject XMainScreenTitle1;
  public GameObject XMainScreenTitle2;
  public GameObject XMainPanel;
  public GameObject XSingleOrMultiplayerPanel;
  public GameObject XQuickRacePanel;
  public GameObject XOptionsPanel;
  public GameObject XCareerPanel;

  //Career panel
  public GameObject XCareerMenuPanel;

  //New player name
  public GameObject XNewPlayerNamePanel;
  
  //Player status
  public GameObject XPlayerStatusPanel;

  //Object - Career Setup
  public GameObject XPlayerStatusNameText;
  public GameObject XPlayerStatusCashText;
  public GameObject XPlayerStatusLevelText;

  //Object - Player input name text
  public GameObject XPlayerNameInput;
  
  //Quick Race panels
  public GameObject XQuickCircuitPanel;
  public GameObject XQuickDriftPanel;
  public GameObject XQuickSprintPanel;

  //Function
  public void XCareerFreeRideButton()
  {
    //Read in
    XCareerCar = PlayerPrefs.GetInt("XCareerCar");
    
    //Indirect
    if (XCareerCar == 0)
    {
      //No car - need to get free car first
      PlayerPrefs.SetString("XGoingToScene", "XCarLot");
      
      //Turn the panel stuff off
      XCareerMenuPanel.SetActive(false);
      
      //Single or multiplayer
      XSingleOrMultiplayerPanel.SetActive(true);
    }
    
    //Direct
    if (XCareerCar != 0)
    {
      //Set prefs - game to start in free roam mode
      PlayerPrefs.SetString("XPlayMode", "XCareerFreeRide");
      // Setting "XGoingToScene" here does not load a scene; the single or multiplayer buttons load
      // it and keep "XPlayMode" and "XGoingToScene" as set here.
      PlayerPrefs.SetString("XGoingToScene", "XCareerFreeRide");
      
      //Turn on free ride writing
      XMainScreenTitle1.GetComponent<Text>().text = "FREE RIDE";
      XMainScreenTitle2.GetComponent<Text>().text = "FREE RIDE";
    
      //Turn the panel stuff off
      XCareerMenuPanel.SetActive(false);
    
      //Single or multiplayer
      XSingleOrMultiplayerPanel.SetActive(true);
    }
  }
  
  //Object
  public void XCareerGarageButton()
  {
    //Read in
    XCareerCar = PlayerPrefs.GetInt("XCareerCar");
    
    //Indirect
    if (XCareerCar == 0)
    {
      //Flip the difference
      PlayerPrefs.SetInt("XReturnToMainScreenOnExit", 1);
    
      //No car - need to get free car first
      PlayerPrefs.SetString("XGoingToScene", "XCarLot");
      
      //Take user to the car lot
      Application.LoadLevel("XMasterScene");
    }
      
    //Direct
    if (XCareerCar != 0)
    {
      //Flip the difference
      PlayerPrefs.SetInt("XReturnToMainScreenOnExit", 0);
    
      //Set prefs - game to start in garage mode
      PlayerPrefs.SetString("XGarageMode", "XCareerMode");
      // "XGarageMode" and "XPlayMode" tell the garage scene which flow it is in; "XGoingToScene"
      // picks the scene inside the master scene.
      PlayerPrefs.SetString("XPlayMode", "XCareerGarage");
      PlayerPrefs.SetString("XGoingToScene", "XGarageScene");
      
      //Take user to the garage
      Application.LoadLevel("XMasterScene");
    }
  }
  
  //Start quick race
  public void XStartQuickRace()
  {
    //Flip the difference
    PlayerPrefs.SetInt("XReturnToMainScreenOnExit", 1);
    
    //Set prefs - game to start in quick race mode
    PlayerPrefs.SetString("XGarageMode", "XQuickRace");
    PlayerPrefs.SetString("XPlayMode", "XQuickRace");
    
    //Which race?
    PlayerPrefs.SetString("XRaceType", XRaceType);
    
    //Which circuit
    PlayerPrefs.SetInt("XSelectedCircuit", XSelectedCircuit);
    
    //Which drift
    PlayerPrefs.SetInt("XSelectedDrift", XSelectedDrift);
    
    //Which sprint
    PlayerPrefs.SetInt("XSelectedSprint", XSelectedSprint);
    
    //Set prefs - scene to go to
    PlayerPrefs.SetString("XGoingToScene", "XGarageScene");
  
    //Take user to the garage
    Application.LoadLevel("XMasterScene");
  }
  
  //Function
  public void XUpdateDriftPanel()
  {
    //Turn off
    XTrack1.SetActive(false);
    // All six track previews are hidden first, so exactly one stays visible after the switch.
    XTrack2.SetActive(false);
    XTrack3.SetActive(false);
    XTrack4.SetActive(false);
    XTrack5.SetActive(false);
    XTrack6.SetActive(false);
    
    //Update circuit panel
    switch (XSelectedDrift)
    {
      //Update circuit panel
      case 1:
        //Update circuit panel
        XTrack1.SetActive(true);
        // The drift panel shows the same names, lap counts and difficulties as the circuit panel
        // for each index.
        XCircuitName.GetComponent<Text>().text = "INDUSTRIAL PARK CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "2 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY EASY";
      break;
      
      //Update circuit panel
      case 2:
        //Update circuit panel
        XTrack2.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "MOTOR CITY PARK CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "3 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY EASY";
      break;
      
      //Update circuit panel
      case 3:
        //Update circuit panel
        XTrack3.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "FOREST CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "2 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY MEDIUM";
      break;
      
      //Update circuit panel
      case 4:
        //Update circuit panel
        XTrack4.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "YELLOWSTONE PARK CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "3 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY HARD";
      break;
      
      //Update circuit panel
      case 5:
        //Update circuit panel
        XTrack5.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "WASTELAND CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "4 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY MEDIUM";
      break;
      
      //Update circuit panel
      case 6:
        //Update circuit panel
        XTrack6.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "FUNLAND CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "5 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY MEDIUM";
      break;
    }
  }
      
  //Function
  public void XUpdateCircuitPanel()
  {
    //Turn off
    XTrack1.SetActive(false);
    XTrack2.SetActive(false);
    XTrack3.SetActive(false);
    XTrack4.SetActive(false);
    XTrack5.SetActive(false);
    XTrack6.SetActive(false);
    
    //Update circuit panel
    switch (XSelectedCircuit)
    {
      //Update circuit panel
      case 1:
        //Update circuit panel
        XTrack1.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "INDUSTRIAL PARK CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "2 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY EASY";
      break;
      
      //Update circuit panel
      case 2:
        //Update circuit panel
        XTrack2.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "MOTOR CITY PARK CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "3 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY EASY";
      break;
      
      //Update circuit panel
      case 3:
        //Update circuit panel
        XTrack3.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "FOREST CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "2 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY MEDIUM";
      break;
      
      //Update circuit panel
      case 4:
        //Update circuit panel
        XTrack4.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "YELLOWSTONE PARK CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "3 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY HARD";
      break;
      
      //Update circuit panel
      case 5:
        //Update circuit panel
        XTrack5.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "WASTELAND CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "4 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY MEDIUM";
      break;
      
      //Update circuit panel
      case 6:
        //Update circuit panel
        XTrack6.SetActive(true);
        XCircuitName.GetComponent<Text>().text = "FUNLAND CIRCUIT";
        XCircuitLaps.GetComponent<Text>().text = "5 LAPS";
        XCircuitDifficulty.GetComponent<Text>().text = "DIFFICULTY MEDIUM";
      break;
    }
  }
    
  //Function
  public void XUpdateSprintPanel()
  {
  }
  
  //Function
  public void XNextDrift()
  {
    //Add one
    if (XSelectedDrift < 6)
    {
      // The upper bound of 6 matches the six track panels; at 6 the press does nothing and the
      // panel is not refreshed.
      XSelectedDrift += 1;
      
      //Update the circuit panel
      XUpdateDriftPanel();
    }
  }
  
  //Function
  public void XPreviousDrift()
  {
    //Subtract one
    if (XSelectedDrift > 1)
    {
      // The lower bound of 1 keeps the index inside the switch cases, which start at 1.
      XSelectedDrift -= 1;
      
      //Update the circuit panel
      XUpdateDriftPanel();
    }
  }

  //Function
  public void XNextCircuit()
  {
    //Add one
    if (XSelectedCircuit < 6)
    {
      // Same 1 to 6 range as the drift selection; the panel is refreshed only when the index
      // actually changes.
      XSelectedCircuit += 1;
      
      //Update the circuit panel
      XUpdateCircuitPanel();
    }
  }
  
  //Function
  public void XPreviousCircuit()
  {
    //Subtract one
    if (XSelectedCircuit > 1)
    {
      XSelectedCircuit -= 1;
      
      //Update the circuit panel
      XUpdateCircuitPanel();
    }
  }
  
  //Function
  public void XNextSprint()
  {
    //Add one
    if (XSelectedSprint < 6)
    {
      // The sprint index is clamped to 1 to 6 like the others, but its panel update does nothing
      // yet.
      XSelectedSprint += 1;
      
      //Update the sprint panel
      XUpdateSprintPanel();
    }
  }
  
  //Function
  public void XPreviousSprint()
  {
    //Subtract one
    if (XSelectedSprint > 1)
    {
      XSelectedSprint -= 1;
      
      //Update the sprint panel
      XUpdateSprintPanel();
    }
  }
  
  //Object
  public void XQuickDriftButton()
  {
    //Switch panel on
    XQuickDriftsAndCircuitsPanel.SetActive(true);
    
    //Which race?
    XRaceType = "XQuickDrift";
    
    //Switch title off
    XMainScreenTitle1.GetComponent<Text>().enabled = false;
    // Both title texts are hidden together; they always carry the same string and state.
    XMainScreenTitle2.GetComponent<Text>().enabled = false;
    
    //Turn off race panel
    XQuickRacePanel.SetActive(false);
    
    //Turn on drift panel
    XQuickDriftPanel.SetActive(true);
    
    //Update the circuit panel
    XUpdateDriftPanel();
  }
  
  //Function
  public void XQuickDriftBackButton()
  {
    //Switch panel off
    XQuickDriftsAndCircuitsPanel.SetActive(false);

    //Switch title back on
    XMainScreenTitle1.GetComponent<Text>().enabled = true;
    XMainScreenTitle2.GetComponent<Text>().enabled = true;
    
    //Turn on race panel
    XQuickRacePanel.SetActive(true);
    
    //Turn off drift panel
    XQuickDriftPanel.SetActive(false); 
  }
  
  //Object
  public void XQuickCircuitButton()
  {
    //Switch panel on
    XQuickDriftsAndCircuitsPanel.SetActive(true);
    
    //Which race?
    XRaceType = "XQuickCircuit";
    
    //Switch title off
    XMainScreenTitle1.GetComponent<Text>().enabled = false;
    // Title text is disabled rather than changed, so the back button only has to re-enable it.
    XMainScreenTitle2.GetComponent<Text>().enabled = false;
    
    //Turn off race panel
    XQuickRacePanel.SetActive(false);
    
    //Turn on circuit panel
    XQuickCircuitPanel.SetActive(true);
    
    //Update the circuit panel
    XUpdateCircuitPanel();
  }
  
  //Function
  public void XQuickCircuitBackButton()
  {
    //Switch panel off
    XQuickDriftsAndCircuitsPanel.SetActive(false);
    
    //Switch title back on
    XMainScreenTitle1.GetComponent<Text>().enabled = true;
    XMainScreenTitle2.GetComponent<Text>().enabled = true;
    
    //Turn on race panel
    XQuickRacePanel.SetActive(true);
    
    //Turn off circuit panel
    XQuickCircuitPanel.SetActive(false); 
  }
  
  //Object
  public void XQuickSprintButton()
  {
    //Which race?
    XRaceType = "XQuickSprint";
    
    //Turn off sprint writing
    XMainScreenTitle1.GetComponent<Text>().enabled = false;
    // The sprint screen does not use the shared drifts-and-circuits panel.
    XMainScreenTitle2.GetComponent<Text>().enabled = false;
    
    //Turn off Race panel
    XQuickRacePanel.SetActive(false);
    
    //Switch the panel
    XQuickSprintPanel.SetActive(true);
  }
  
  //Object
  public void XQuickSprintBackButton()
  {
    //Turn on title writing
    XMainScreenTitle1.GetComponent<Text>().enabled = true;
    XMainScreenTitle2.GetComponent<Text>().enabled = true;
    
    //Turn on Race panel
    XQuickRacePanel.SetActive(true);
    
    //Switch the panel
    XQuickSprintPanel.SetActive(false);
  }

  //Object
  public void XOptions()
  {
    //Turn to - Options Menu
    XMainScreenTitle1.GetComponent<Text>().text = "OPTIONS MENU";
    // The two title objects are kept in step; every screen change sets both.
    XMainScreenTitle2.GetComponent<Text>().text = "OPTIONS MENU";
    
    //Switch it off
    XMainPanel.SetActive(false);
    
    //Switch on options panel
    XOptionsPanel.SetActive(true);
  }
  
   //Object
  public void XOptionsBackButton()
  {
    //Turn back to - main title
    XMainScreenTitle1.GetComponent<Text>().text = "SPORT TUNING RACING";
    // The options back button and the quick race back button restore different title strings.
    XMainScreenTitle2.GetComponent<Text>().text = "SPORT TUNING RACING";
    
    //Switch it on
    XMainPanel.SetActive(true);
    
    //Switch off options panel
    XOptionsPanel.SetActive(false);
  }
  
  //Object
  public void XGarage()
  {
    //Flip the difference
    PlayerPrefs.SetInt("XReturnToMainScreenOnExit", 1);
    
    //Set prefs
    PlayerPrefs.SetString("XGarageMode", "XGarage");
    // Unlike "XGarageMode" "XQuickRace", this mode opens the garage without starting a race.
    PlayerPrefs.SetString("XPlayMode", "XQuickRaceGarage");
    
    //Set prefs - scene to go to
    PlayerPrefs.SetString("XGoingToScene", "XGarageScene");
  
    //Take user to the garage
    Application.LoadLevel("XMasterScene");
  }
  
  //Object
  public void XQuit()
  {
    //Quit game!!
    Application.Quit();
  }
  
  //Function
  public void QuickRace()
  {
    //Turn to - Quick Race
    XMainScreenTitle1.GetComponent<Text>().text = "QUICK RACE";
    // The quick race panel replaces the main panel; its back button reverses both.
    XMainScreenTitle2.GetComponent<Text>().text = "QUICK RACE";
    
    //Switch it off
    XMainPanel.SetActive(false);
    
    //Switch on racing panel
    XQuickRacePanel.SetActive(true);
  }
  
  //Function
  public void QuickRaceBackButton()
  {
    //Turn back to - Urban Racing Madness
    XMainScreenTitle1.GetComponent<Text>().text = "URBAN RACING MADNESS";
    XMainScreenTitle2.GetComponent<Text>().text = "URBAN RACING MADNESS";

    //Switch it on
    XMainPanel.SetActive(true);
    
    //Switch off racing panel
    XQuickRacePanel.SetActive(false);
  }
  
  //Free Roam button object
  public void XFreeRide()
  {
    //Set title
    XMainScreenTitle1.GetComponent<Text>().text = "FREE RIDE";
    // Free ride goes through the single or multiplayer panel; the choice there loads the scene.
    XMainScreenTitle2.GetComponent<Text>().text = "FREE RIDE";
    
    //Turn off Quick Race panel
    XQuickRacePanel.SetActive(false);
    
    //Switch the panel
    XSingleOrMultiplayerPanel.SetActive(true);
  }
  
  //Function
  public void XBackToQuickRacePanel()
  {
    //Set title back
    XMainScreenTitle1.GetComponent<Text>().text = "QUICK RACE";
    // The reverse of XFreeRide, restoring the quick race title and panel.
    XMainScreenTitle2.GetComponent<Text>().text = "QUICK RACE";
    
    //Switch back to Quick Race panel
    XQuickRacePanel.SetActive(true);
    
    //Switch off single or multi panel
    XSingleOrMultiplayerPanel.SetActive(false);
    
    //Drop the scene a career free ride set
    PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
  }
  
  //Object
  public void XSinglePlayer()
  {
    //Flip the difference
    PlayerPrefs.SetInt("XReturnToMainScreenOnExit", 1);
    
    //A career free ride keeps the mode and scene it set
    if (PlayerPrefs.GetString("XGoingToScene") != "XMainScreen")
    {
      //Take user there
      Application.LoadLevel("XMasterScene");
      return;
    }
    
    //Set prefs
    PlayerPrefs.SetString("XGarageMode", "XQuickRace");
    // Read by the in-game controller's Awake: "XSinglePlayer" destroys the networking object,
    // "XMultiPlayer" keeps it.
    PlayerPrefs.SetString("XPlayMode", "XSinglePlayer");
    
    //Set prefs - scene to go to
    PlayerPrefs.SetString("XGoingToScene", "XGarageScene");
  
    //Take user to the garage
    Application.LoadLevel("XMasterScene");
  }
  
  //Object
  public void XMultiPlayer()
  {
    //Flip the difference
    PlayerPrefs.SetInt("XReturnToMainScreenOnExit", 1);
    
    //A career free ride keeps the mode and scene it set
    if (PlayerPrefs.GetString("XGoingToScene") != "XMainScreen")
    {
      //Take user there
      Application.LoadLevel("XMasterScene");
      return;
    }
    
    //Set prefs
    PlayerPrefs.SetString("XGarageMode", "XQuickRace");
    PlayerPrefs.SetString("XPlayMode", "XMultiPlayer");
    
    //Set prefs - scene to go to
    PlayerPrefs.SetString("XGoingToScene", "XGarageScene");
  
    //Take user to the garage
    Application.LoadLevel("XMasterScene");
  }

  //Function
  public void XCareerNameInputOK()
  {
    //Direct
    if (XPlayerNameInput.GetComponent<Text>().text != string.Empty)
    {
      //The player entered a name. Save the new player
      PlayerPrefs.SetString("XPlayerName", XPlayerNameInput.GetComponent<Text>().text);
      // A new career starts at level 1 with 20000 cash, stored here and set in the fields below.
      PlayerPrefs.SetInt("XPlayerLevel", 1);
      PlayerPrefs.SetInt("XPlayerCash", 20000);
      
      //The player entered a name. Write new name to status panel, close new name panel, open player status panel
      XPlayerStatusNameText.GetComponent<Text>().text = XPlayerNameInput.GetComponent<Text>().text;
      // Storing the name here means the next career button press skips the name panel.
      XPlayerName = XPlayerNameInput.GetComponent<Text>().text;
      
      //Swap panels
      XNewPlayerNamePanel.SetActive(false);
      XPlayerStatusPanel.SetActive(true);
      
      //Turn on career menu panel
      XCareerMenuPanel.SetActive(true);
      
      //Setup player
      XPlayerCash = 20000;
      XPlayerLevel = 1;
    }
  }
  
  //Function
  public void XCareerButton()
  {
    //Setup 
    XMainPanel.SetActive(false);
    XCareerPanel.SetActive(true);
    
    //Setup 
    XMainScreenTitle1.SetActive(false);
    // The career screen hides the whole title objects, not just their Text, so the career back
    // button must reactivate them.
    XMainScreenTitle2.SetActive(false);
    
    //Indirect
    if (XPlayerName == string.Empty)
    {
      //No player name - get one
      XPlayerStatusPanel.SetActive(false);
      XCareerMenuPanel.SetActive(false);
      XNewPlayerNamePanel.SetActive(true);
    }
    
    //Direct
    if (XPlayerName != string.Empty)
    {
      //Player status on
      XPlayerStatusPanel.SetActive(true);
      
      //Career menu on
      XCareerMenuPanel.SetActive(true);
      
      //New player name off
      XNewPlayerNamePanel.SetActive(false);
      
      //Setup player
      XPlayerStatusNameText.GetComponent<Text>().text = XPlayerName;
      // Cash is shown as the raw integer with a trailing dollar sign, for example 20000 becomes
      // "20000 $".
      XPlayerStatusCashText.GetComponent<Text>().text = XPlayerCash.ToString() + " $";
      XPlayerStatusLevelText.GetComponent<Text>().text = "LEVEL " + XPlayerLevel.ToString() + " RACER";
    }
  }
  
  //Object
  public void XCareerBackButton()
  {
    //Setup 
    XMainScreenTitle1.SetActive(true);
    XMainScreenTitle2.SetActive(true);
    // Restores the main menu from any career sub-panel; the name, status and menu panels keep
    // their state for the next visit.
    XMainPanel.SetActive(true);
    XCareerPanel.SetActive(false);
  }

	//Use this for initialization
	void Start ()
	{
    //Set prefs for return to main screen
    PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
      
    //Read in
    XPlayerCash = PlayerPrefs.GetInt("XPlayerCash");
    // Missing keys read back as 0 or an empty string, which is what marks "no career" and "no
    // car".
    XPlayerName = PlayerPrefs.GetString("XPlayerName");
    XPlayerLevel = PlayerPrefs.GetInt("XPlayerLevel");
    XCareerCar = PlayerPrefs.GetInt("XCareerCar");
  }
	
	//Update is called once per frame
	void Update ()
	{
	}
}
