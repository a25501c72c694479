using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the in-game pause and options canvases, the chase challenge and the per-mode setup read
/// from PlayerPrefs on Awake.
/// </summary>
public class XMainControllerScript : MonoBehaviour
{
  //Objects
  public GameObject XChallengeStatsPanel;
  /// <summary>
  /// Holds a Text component that Update rewrites every frame during a chase.
  /// </summary>
  public GameObject XChallengeDistanceText;
  /// <summary>
  /// Set from outside this class; while true and no chase is running, Update keeps the challenge
  /// offer panel shown.
  /// </summary>
  public bool XChallengerPresent;
  public GameObject XChallengePanel;
  /// <summary>
  /// Player 1 must have an XDetectPlayer in its children for the chase mode flag to be passed on.
  /// </summary>
  public GameObject XChasePlayer1;
  public GameObject XChasePlayer2;
  public GameObject XMainCamera;
  public GameObject XPlayingCanvas;
  public GameObject XOptionsCanvas;
  public GameObject XPauseMenuCanvas;
  public GameObject XAudioCanvas;
  public GameObject XGamePlayCanvas;
  public GameObject XGraphicsCanvas;
  
  //Bools
  public bool XInMultiPlayerChase;
  
  //This button's pressed to quit to the main menu
  public void XQuitToMainMenuButton()
  { 
    //Load Level
    Application.LoadLevel("XUrbanRacingMainScreen");
  } 
  
  //Player's pressed the button!!! The options menu button's pushed!!!
  public void XOptionsMenuButton()
  {
    //Turn on UI
    XOptionsCanvas.SetActive(true);
    // Only one of the options and pause canvases is shown at a time; each button switches on the
    // target before switching off the source.
    XPauseMenuCanvas.SetActive(false);
  }
  
  //Back To Options Menu
  public void XBackToOptionsMenu()
  {
    //Turn off UI
    XAudioCanvas.SetActive(false);
    // Any of the three option sub-canvases may be the open one, so all are closed before returning
    // to the options canvas.
    XGraphicsCanvas.SetActive(false);
    XGamePlayCanvas.SetActive(false);
    
    //Setup UI
    XOptionsCanvas.SetActive(true);
  }
  
  //Back To Pause Menu
  public void XBackToPauseMenu()
  {
    //Setup UI
    XPauseMenuCanvas.SetActive(true);
    // The reverse of the options button, so the pause canvas comes back as the only one shown.
    XOptionsCanvas.SetActive(false);
  }
  
  //Audio button has been pressed
  public void XAudioMenuButton()
  {
    //Turn on UI
    XAudioCanvas.SetActive(true);
    // The audio, graphics and gameplay buttons each replace the options canvas with a single
    // sub-canvas, which the back-to-options method closes again.
    XOptionsCanvas.SetActive(false);
  }
  
  //Graphics button has been pressed
  public void XGraphicsMenuButton()
  {
    //Setup UI
    XGraphicsCanvas.SetActive(true);
    XOptionsCanvas.SetActive(false);
  }
  
  //Gameplay button has been pressed
  public void XGamePlayMenuButton()
  {
    //Setup UI
    XGamePlayCanvas.SetActive(true);
    XOptionsCanvas.SetActive(false);
  }
  
  //Settings
  public string XGFXQuality;
  /// <summary>
  /// Read from PlayerPrefs in Awake; the main menu writes it before loading the master scene.
  /// </summary>
  public string XPlayMode;
  /// <summary>
  /// Flipped on every press, so the same button both pauses and resumes; the playing and pause
  /// canvases always show the opposite of each other.
  /// </summary>
  public bool XGameIsPaused;
  
  //Object - Button has been pressed
  public void XPauseGameButton()
  {
    //Flip the bool
    XGameIsPaused = !XGameIsPaused;
    
    //Move on...
    switch (XGameIsPaused)
    {
      //Carry on
      case false:
        //Turn on UI
        XPlayingCanvas.SetActive(true);
        // Re-enabling the camera's AudioListener on resume restores the sound that was muted while
        // paused.
        XPauseMenuCanvas.SetActive(false);
        
        //Turn on the audio listener
        XMainCamera.GetComponent<AudioListener>().enabled = true;
          
        //Break
      break;
    
      //Stop em'!!!
      case true:
        //Turn off UI
        XPlayingCanvas.SetActive(false);
        // Disabling the only listener on the main camera is what silences the game audio during
        // the pause; time itself is not stopped here.
        XPauseMenuCanvas.SetActive(true);
        
        //Turn off the audio listener
        XMainCamera.GetComponent<AudioListener>().enabled = false;
        
        //Break
        break;
    }
  }
  
  //Awake
  public void Awake()
  {
    //Read in the job lot
    XGFXQuality = PlayerPrefs.GetString("XGFXQuality");
    
    //Log
    Debug.Log("X Log - XGFXQuality set to " + XGFXQuality);
    
    //Read in the job lot
    XPlayMode = PlayerPrefs.GetString("XPlayMode");
    
    //Log
    Debug.Log("X Log - XPlayMode set to " + XPlayMode);
    
    //Break on open pref
    switch (XPlayMode)
    {
      //Unknown play mode - fall back to single player
      default:
        //Log
        Debug.Log("X Log - XPlayMode default error - fixing...");
        
        //Turn on single player control component
        GetComponent<XSinglePlayerControl>().enabled = true;
        // With no stored play mode (first run gives an empty string) or an unknown one, the scene
        // is set up the same as "XSinglePlayer".
        XNetworkingObject1.SetActive(false);
        Destroy(XNetworkingObject1);
      break;
      
      //Offline player vs. player and offline non-player racing
      case "XSinglePlayer":
        //Turn on single player control component
        GetComponent<XSinglePlayerControl>().enabled = true;
        // The networking object is deactivated before it is destroyed, because Destroy only takes
        // effect at the end of the frame.
        XNetworkingObject1.SetActive(false);
        Destroy(XNetworkingObject1);
      break;
      
      //Online player vs. player and online non-player racing
      case "XMultiPlayer":
        //Turn off single player control
        GetComponent<XSinglePlayerControl>().enabled = false;
        // In multiplayer the networking object stays alive and the multiplayer scene control takes
        // over from the single player control.
        XNetworkingObject1.SetActive(true);
        GetComponent<XMultiplayerSceneControl>().enabled = true;
        // XPlayMode values written by the career menu, such as "XCareerFreeRide" or
        // "XCareerGarage", also land in the default branch.
        break;
    }
  }
  
  //Start
  private void Start()
  {
  }
  
  //Object - The player's pressed the chase button - bring on the chase!!!
  public void XStartChaseChallenge()
  {
    //Flip bool
    XInMultiPlayerChase = true;
    
    //Turn off
    XChallengePanel.SetActive(false);
    
    //Check the player has a detector
    if (XChasePlayer1.GetComponentInChildren<XDetectPlayer>() != null)
    {
      //Move the player along into the challenge
      XChasePlayer1.GetComponentInChildren<XDetectPlayer>().XIsInChaseMode = true;
    }
    
    //Challenge has been accepted - turn on challenge panel to update distance on it
    XChallengeStatsPanel.SetActive(true);
  }
  
  //Floats
  public float XDistanceToPlayer;

  //Objects
  public GameObject XNetworkingObject1;
    
  //Update is called once per frame
  private void Update ()
	{ 
    //Turn on stats panel
    if (XChallengerPresent && !XInMultiPlayerChase)
    {
      //Switch on stats
      XChallengePanel.SetActive(true);
    }
    
    //Challenger not here - turn off the challenge aanel
    if (!XChallengerPresent)
    {
      //Switch off stats
      XChallengePanel.SetActive(false);
    }
  
    //Realtime update distance to player - "XInMultiPlayerChase == true"
    if (XInMultiPlayerChase)
    {
      //Calculate distance
      XDistanceToPlayer = Vector3.Distance(XChasePlayer1.transform.position, XChasePlayer2.transform.position);
      
      //Log
      Debug.Log(XDistanceToPlayer.ToString());
      
      //Change distance text
      XChallengeDistanceText.GetComponent<Text>().text = "DISTANCE \n" + Mathf.FloorToInt(XDistanceToPlayer).ToString(); //Floor to int and convert to string to hide real distance value from player
    }
	} 
}
