/*
 * Runs a garage screen in Unity, where UI buttons call its public methods to switch panels, step
 * through driving modes, cars, rims and brake levels, and fill in part descriptions. Choices are
 * kept in fields and saved to PlayerPrefs, which also carries them to the next scene: XRaceButton
 * and XExitGarage write keys such as XGoingToScene, then load XMasterScene. Start loads saved
 * ownership and selection values, sets the selections to 1 on a first visit, and calls
 * XUpdateGarageSetup so the shown rim, spoiler and brake models match the saved choices. Paint
 * actions go to a ColorPicker component, which gets 99 in career mode and the selected car number
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Most public fields are references set in the Inspector. Several methods call SetActive or
/// GetComponent on them with no null test, so any reference those methods touch must be assigned.
/// XUpdateGarageSetup is the exception, because it tests each model before toggling it.
/// </summary>
public class XGarageControl : MonoBehaviour
{
    /// <summary>
    /// Needs a Text component. XUpdateDrivingMode writes the mode label here.
    /// </summary>
    public GameObject XDrivingModeText;
    /// <summary>
    /// Holds whatever value the Inspector or the last XUpdateDrivingMode call gave it. Start never
    /// calls XUpdateDrivingMode, so pressing race without touching the mode arrows saves the
    /// Inspector value under the XDrivingMode key.
    /// </summary>
    public string XDrivingMode;

	/// <summary>
	/// XNextDrivingMode and XPreviousDrivingMode keep this in the range 1 to 5, which is exactly
	/// the set of cases XUpdateDrivingMode maps.
	/// </summary>
	public int XSelectedDrivingMode = 1;
	/// <summary>
	/// Must carry a ColorPicker component. It is fetched with GetComponent on every use rather than
	/// being cached.
	/// </summary>
	public GameObject XColorPicker;
	
	/// <summary>
	/// Refreshed from PlayerPrefs each time XExitGarage runs. Only 1 and 0 pick an exit path; any
	/// other value leaves the scene unchanged.
	/// </summary>
	public int XReturnToMainScreenOnExit;
	
	/// <summary>
	/// XUpdateEnginePartPanel relabels this in career mode only.
	/// </summary>
	public GameObject RaceOrTestDriveButtonText;
	
	/// <summary>
	/// Each of the four XEnginePartNSelect methods sets this to its own number, 1 to 4.
	/// </summary>
	public int XSelectedEnginePart = 1;
	
	/// <summary>
	/// Start fills the Engine, ECU, Suspension and Brakes groups for QC1 to QC7 from PlayerPrefs
	/// keys spelled exactly like the fields. A key that was never saved reads as 0.
	/// </summary>
	int XPC1HasEngine1;
	int XPC1HasEngine2;
	int XPC1HasEngine3;
	int XPC1HasEngine4;
	int XQC1HasEngine1;
	int XQC1HasEngine2;
	int XQC1HasEngine3;
	int XQC1HasEngine4;
	int XQC2HasEngine1;
	int XQC2HasEngine2;
	int XQC2HasEngine3;
	int XQC2HasEngine4;
	int XQC3HasEngine1;
	int XQC3HasEngine2;
	int XQC3HasEngine3;
	int XQC3HasEngine4;
	int XQC4HasEngine1;
	int XQC4HasEngine2;
	int XQC4HasEngine3;
	int XQC4HasEngine4;
	int XQC5HasEngine1;
	int XQC5HasEngine2;
	int XQC5HasEngine3;
	int XQC5HasEngine4;
	int XQC6HasEngine1;
	int XQC6HasEngine2;
	int XQC6HasEngine3;
	int XQC6HasEngine4;
	int XQC7HasEngine1;
	int XQC7HasEngine2;
	int XQC7HasEngine3;
	int XQC7HasEngine4;
		
	/// <summary>
	/// The transmission group has four levels per car, like the engine group.
	/// </summary>
	int XPC1HasTransmission1;
	int XPC1HasTransmission2;
	int XPC1HasTransmission3;
	int XPC1HasTransmission4;
	int XQC1HasTransmission1;
	int XQC1HasTransmission2;
	int XQC1HasTransmission3;
	int XQC1HasTransmission4;
	int XQC2HasTransmission1;
	int XQC2HasTransmission2;
	int XQC2HasTransmission3;
	int XQC2HasTransmission4;
	int XQC3HasTransmission1;
	int XQC3HasTransmission2;
	int XQC3HasTransmission3;
	int XQC3HasTransmission4;
	int XQC4HasTransmission1;
	int XQC4HasTransmission2;
	int XQC4HasTransmission3;
	int XQC4HasTransmission4;
	int XQC5HasTransmission1;
	int XQC5HasTransmission2;
	int XQC5HasTransmission3;
	int XQC5HasTransmission4;
	int XQC6HasTransmission1;
	int XQC6HasTransmission2;
	int XQC6HasTransmission3;
	int XQC6HasTransmission4;
	int XQC7HasTransmission1;
	int XQC7HasTransmission2;
	int XQC7HasTransmission3;
	int XQC7HasTransmission4;
	
	int XQC1HasECU1;
	int XQC1HasECU2;
	int XQC1HasECU3;
	int XQC1HasECU4;
	int XQC2HasECU1;
	int XQC2HasECU2;
	int XQC2HasECU3;
	int XQC2HasECU4;
	int XQC3HasECU1;
	int XQC3HasECU2;
	int XQC3HasECU3;
	int XQC3HasECU4;
	int XQC4HasECU1;
	int XQC4HasECU2;
	int XQC4HasECU3;
	int XQC4HasECU4;
	int XQC5HasECU1;
	int XQC5HasECU2;
	int XQC5HasECU3;
	int XQC5HasECU4;
	int XQC6HasECU1;
	int XQC6HasECU2;
	int XQC6HasECU3;
	int XQC6HasECU4;
	int XQC7HasECU1;
	int XQC7HasECU2;
	int XQC7HasECU3;
	int XQC7HasECU4;
	
	int XQC1HasSuspension1;
	int XQC1HasSuspension2;
	int XQC1HasSuspension3;
	int XQC1HasSuspension4;
	int XQC2HasSuspension1;
	int XQC2HasSuspension2;
	int XQC2HasSuspension3;
	int XQC2HasSuspension4;
	int XQC3HasSuspension1;
	int XQC3HasSuspension2;
	int XQC3HasSuspension3;
	int XQC3HasSuspension4;
	int XQC4HasSuspension1;
	int XQC4HasSuspension2;
	int XQC4HasSuspension3;
	int XQC4HasSuspension4;
	int XQC5HasSuspension1;
	int XQC5HasSuspension2;
	int XQC5HasSuspension3;
	int XQC5HasSuspension4;
	int XQC6HasSuspension1;
	int XQC6HasSuspension2;
	int XQC6HasSuspension3;
	int XQC6HasSuspension4;
	int XQC7HasSuspension1;
	int XQC7HasSuspension2;
	int XQC7HasSuspension3;
	int XQC7HasSuspension4;
	
	int XQC1HasBrakes1;
	int XQC1HasBrakes2;
	int XQC1HasBrakes3;
	int XQC1HasBrakes4;
	int XQC2HasBrakes1;
	int XQC2HasBrakes2;
	int XQC2HasBrakes3;
	int XQC2HasBrakes4;
	int XQC3HasBrakes1;
	int XQC3HasBrakes2;
	int XQC3HasBrakes3;
	int XQC3HasBrakes4;
	int XQC4HasBrakes1;
	int XQC4HasBrakes2;
	int XQC4HasBrakes3;
	int XQC4HasBrakes4;
	int XQC5HasBrakes1;
	int XQC5HasBrakes2;
	int XQC5HasBrakes3;
	int XQC5HasBrakes4;
	int XQC6HasBrakes1;
	int XQC6HasBrakes2;
	int XQC6HasBrakes3;
	int XQC6HasBrakes4;
	int XQC7HasBrakes1;
	int XQC7HasBrakes2;
	int XQC7HasBrakes3;
	int XQC7HasBrakes4;
	
	int XQC1HasWeightR1;
	int XQC1HasWeightR2;
	int XQC1HasWeightR3;
	int XQC1HasWeightR4;
	int XQC2HasWeightR1;
	int XQC2HasWeightR2;
	int XQC2HasWeightR3;
	int XQC2HasWeightR4;
	int XQC3HasWeightR1;
	int XQC3HasWeightR2;
	int XQC3HasWeightR3;
	int XQC3HasWeightR4;
	int XQC4HasWeightR1;
	int XQC4HasWeightR2;
	int XQC4HasWeightR3;
	int XQC4HasWeightR4;
	int XQC5HasWeightR1;
	int XQC5HasWeightR2;
	int XQC5HasWeightR3;
	int XQC5HasWeightR4;
	int XQC6HasWeightR1;
	int XQC6HasWeightR2;
	int XQC6HasWeightR3;
	int XQC6HasWeightR4;
	int XQC7HasWeightR1;
	int XQC7HasWeightR2;
	int XQC7HasWeightR3;
	int XQC7HasWeightR4;
	
	/// <summary>
	/// The nitrous, turbo and spoiler groups have three levels per car, one fewer than the groups
	/// above.
	/// </summary>
	int XQC1HasNitrous1;
	int XQC1HasNitrous2;
	int XQC1HasNitrous3;
	int XQC2HasNitrous1;
	int XQC2HasNitrous2;
	int XQC2HasNitrous3;
	int XQC3HasNitrous1;
	int XQC3HasNitrous2;
	int XQC3HasNitrous3;
	int XQC4HasNitrous1;
	int XQC4HasNitrous2;
	int XQC4HasNitrous3;
	int XQC5HasNitrous1;
	int XQC5HasNitrous2;
	int XQC5HasNitrous3;
	int XQC6HasNitrous1;
	int XQC6HasNitrous2;
	int XQC6HasNitrous3;
	int XQC7HasNitrous1;
	int XQC7HasNitrous2;
	int XQC7HasNitrous3;
	
	int XQC1HasTurbo1;
	int XQC1HasTurbo2;
	int XQC1HasTurbo3;
	int XQC2HasTurbo1;
	int XQC2HasTurbo2;
	int XQC2HasTurbo3;
	int XQC3HasTurbo1;
	int XQC3HasTurbo2;
	int XQC3HasTurbo3;
	int XQC4HasTurbo1;
	int XQC4HasTurbo2;
	int XQC4HasTurbo3;
	int XQC5HasTurbo1;
	int XQC5HasTurbo2;
	int XQC5HasTurbo3;
	int XQC6HasTurbo1;
	int XQC6HasTurbo2;
	int XQC6HasTurbo3;
	int XQC7HasTurbo1;
	int XQC7HasTurbo2;
	int XQC7HasTurbo3;
	
	int XQC1HasSpoiler1;
	int XQC1HasSpoiler2;
	int XQC1HasSpoiler3;
	int XQC2HasSpoiler1;
	int XQC2HasSpoiler2;
	int XQC2HasSpoiler3;
	int XQC3HasSpoiler1;
	int XQC3HasSpoiler2;
	int XQC3HasSpoiler3;
	int XQC4HasSpoiler1;
	int XQC4HasSpoiler2;
	int XQC4HasSpoiler3;
	int XQC5HasSpoiler1;
	int XQC5HasSpoiler2;
	int XQC5HasSpoiler3;
	int XQC6HasSpoiler1;
	int XQC6HasSpoiler2;
	int XQC6HasSpoiler3;
	int XQC7HasSpoiler1;
	int XQC7HasSpoiler2;
	int XQC7HasSpoiler3;
	
    /// <summary>
    /// In career mode this label is set to the buy text. Other modes leave it as it is.
    /// </summary>
    public GameObject XInstallEnginePartButtonText;
    /// <summary>
    /// The four engine-part select methods fill in the title, which carries a cost line only in
    /// career mode, and the two detail boxes.
    /// </summary>
    public GameObject XEnginePartsTitle;
    public GameObject XEnginePartsDetail1;
    public GameObject XEnginePartsDetail2;
	
	
	/// <summary>
	/// XUpdateGarageSetup hides every assigned model in these groups, then shows one spoiler, one
	/// brake model and one rim from the saved selections.
	/// </summary>
	public GameObject XSpoiler1;
	public GameObject XSpoiler2;
	public GameObject XSpoiler3;
	public GameObject XBrakes1;
	public GameObject XBrakes2;
	public GameObject XBrakes3;
	/// <summary>
	/// Rim selection steps through 1 to 13 via XNextRims and XPreviousRims. XUpdateGarageSetup has
	/// show cases up to 16 but hide passes for XRims1 to XRims13 only.
	/// </summary>
	public GameObject XRims1;
	public GameObject XRims2;
	public GameObject XRims3;
	public GameObject XRims4;
	public GameObject XRims5;
	public GameObject XRims6;
	public GameObject XRims7;
	public GameObject XRims8;
	public GameObject XRims9;
	public GameObject XRims10;
	public GameObject XRims11;
	public GameObject XRims12;
	public GameObject XRims13;
	public GameObject XRims14;
	public GameObject XRims15;
	public GameObject XRims16;
	/// <summary>
	/// Selections for car 1 are saved under keys with the same names and reloaded in Start. The
	/// spoiler and rims shown come only from this set.
	/// </summary>
	public int XSelectedRimsQ1 = 1;
	public int XSelectedBrakesQ1 = 1;
	public int XSelectedSpoilerQ1 = 1;
	
	/// <summary>
	/// Car 2's brake level is the only value from this set that XUpdateGarageSetup reads, and it
	/// does so when car 2 is selected.
	/// </summary>
	public int XSelectedRimsQ2 = 1;
	public int XSelectedBrakesQ2 = 1;
	public int XSelectedSpoilerQ2 = 1;
	
	public int XSelectedRimsQ3 = 1;
	public int XSelectedBrakesQ3 = 1;
	public int XSelectedSpoilerQ3 = 1;
	
	/// <summary>
	/// XRaceButton loads this from PlayerPrefs. Only XQuickCircuit and XQuickDrift lead to a scene
	/// load.
	/// </summary>
	public string XRaceType;
	/// <summary>
	/// Both indices are loaded from PlayerPrefs in XRaceButton and mapped onto the same six scene
	/// names.
	/// </summary>
	public int XSelectedCircuit;
	public int XSelectedDrift;
	
	
	/// <summary>
	/// XNextCar and XPreviousCar keep this in the range 1 to 4. It selects the camera target and
	/// texts in XUpdateGarage, which brake level XUpdateGarageSetup reads, and the car number
	/// passed to ColorPicker.
	/// </summary>
	public int XSelectedQuickRaceCar = 1;
	/// <summary>
	/// These five labels need Text components, and XUpdateGarage rewrites all of them when the car
	/// changes.
	/// </summary>
	public GameObject XCarNameText;
	public GameObject XCarTransmissionText;
	public GameObject XCarHorsepowerText;
	public GameObject XCarTopSpeedText;
	public GameObject XCarHandlingText;
	/// <summary>
	/// XUpdateGarage uses each car's transform as the orbit camera target. Only the car whose case
	/// runs needs to be assigned.
	/// </summary>
	public GameObject XPlayerCar1;
	public GameObject XPlayerCar2;
	public GameObject XPlayerCar3;
	public GameObject XPlayerCar4;
	public GameObject XPlayerCar5;
	public GameObject XPlayerCar6;
	public GameObject XPlayerCar7;
	public GameObject XPlayerCar8;
	public GameObject XPlayerCar9;
	public GameObject XPlayerCar10;
	public GameObject XPlayerCar11;
	
	/// <summary>
	/// Each navigation method activates one panel and deactivates the one it was opened from, and
	/// its back method reverses the pair. No method checks which panels are active first.
	/// </summary>
	public GameObject XDrivingModePanel;
	public GameObject XRimsPanel;
	public GameObject XPaintPanel;
	public GameObject XVisualsPanel;
	public GameObject XCustomizePanel;
	public GameObject XMainPanel;
	public GameObject XPerformancePanel;
	public GameObject XPhotoPanel;
	public GameObject XEnginePanel;
	public GameObject XTransmissionPanel;
	public GameObject XECUPanel;
	public GameObject XSuspensionPanel;
	public GameObject XBrakesPanel;
	public GameObject XWeightReductionPanel;
	public GameObject XNitrousPanel;
	public GameObject XTurboChargerPanel;
	public GameObject XSpoilersPanel;
	public GameObject XCarHeightPanel;
	public GameObject XExtrasPanel;
	public GameObject XPearlEffectsPanel;
	public GameObject XBodyPaintPanel;
	
	/// <summary>
	/// XMainCam must carry an OrbitCamera component, because XUpdateGarage retargets it.
	/// </summary>
	public GameObject XMainCam;
	public GameObject XPerformanceCam;
	public GameObject XEngineCam;
	public GameObject XPhotoCam;
	
	/// <summary>
	/// Loaded from PlayerPrefs in Start and again by every engine-part select. The value
	/// XCareerMode switches paint calls to 99 and adds the cost line to part titles.
	/// </summary>
	public string XGarageMode;
	
	/// <summary>
	/// XRaceButton refreshes this from PlayerPrefs, and it decides which destination is written.
	/// </summary>
	public string XPlayMode;

    /// <summary>
    /// Opens the mode picker without refreshing its label, so the label keeps its last text until
    /// an arrow is pressed.
    /// </summary>
    public void XGoToDrivingModePanel()
	{
	 XMainPanel.SetActive(false);
	 XDrivingModePanel.SetActive(true);
	}
	
	/// <summary>
	/// Stops at 5 but always refreshes the label. For example, pressing next at 5 keeps 5 and
	/// rewrites the label for mode 5.
	/// </summary>
	public void XNextDrivingMode()
	{
		if (XSelectedDrivingMode < 5)
		{
		XSelectedDrivingMode = XSelectedDrivingMode + 1;
		}
		
		XUpdateDrivingMode();
	}
	
	/// <summary>
	/// Stops at 1 and then refreshes the label in the same way XNextDrivingMode does.
	/// </summary>
	public void XPreviousDrivingMode()
	{
		if (XSelectedDrivingMode > 1)
		{
		XSelectedDrivingMode = XSelectedDrivingMode - 1;
		}
		
		XUpdateDrivingMode();
	}
	
	/// <summary>
	/// Maps the index to a saved mode key and a display label. For example, 2 gives XRacing and the
	/// label RACING. Values outside 1 to 5 leave both the key and the label unchanged.
	/// </summary>
	public void XUpdateDrivingMode()
	{
	switch (XSelectedDrivingMode)
		{
			case 1:
				XDrivingMode = "XSemiArcade";
				XDrivingModeText.GetComponent<Text>().text = "ARCADE";
				break;
		
			case 2:
				XDrivingMode = "XRacing";
				XDrivingModeText.GetComponent<Text>().text = "RACING";
				break;
				
			case 3:
				XDrivingMode = "XFun";
				XDrivingModeText.GetComponent<Text>().text = "FUN";
				break;
				
			case 4:
				XDrivingMode = "XSimulator";
				XDrivingModeText.GetComponent<Text>().text = "SIMULATOR";
				break;
				
			case 5:
				XDrivingMode = "XDrift";
				XDrivingModeText.GetComponent<Text>().text = "DRIFT";
				break;
		}
	}
	
	/// <summary>
	/// In career mode the fixed value 99 is passed in place of a car number. Otherwise the current
	/// car number is passed.
	/// </summary>
	public void XApplySelectedColorButton()
	{
		if (XGarageMode == "XCareerMode")
		{
			XColorPicker.GetComponent<ColorPicker>().XApplySelectedColor (99);
		}
		
		else
		{
			XColorPicker.GetComponent<ColorPicker>().XApplySelectedColor (XSelectedQuickRaceCar);
		}
	}
	
	/// <summary>
	/// Uses the same choice as XApplySelectedColorButton: 99 in career mode, else the selected car
	/// number.
	/// </summary>
	public void XCancelSelectedColorButton()
	{
		if (XGarageMode == "XCareerMode")
		{
			XColorPicker.GetComponent<ColorPicker>().XApplySavedAndFocusReceiver (99);
		}
		
		else
		{
			XColorPicker.GetComponent<ColorPicker>().XApplySavedAndFocusReceiver (XSelectedQuickRaceCar);
		}
	}
	
	/// <summary>
	/// Only career mode changes these labels, so in other modes they keep whatever text they
	/// already had.
	/// </summary>
	public void XUpdateEnginePartPanel()
	{
		if (XGarageMode == "XCareerMode")
		{
			XInstallEnginePartButtonText.GetComponent<Text>().text = "BUY PART";
			RaceOrTestDriveButtonText.GetComponent<Text>().text = "FREE RIDE";
		}
	}
	
	/// <summary>
	/// The garage mode is read again from PlayerPrefs on each press. XCareerMode shows the name
	/// with a cost, XQuickRace and XGarage show the name only, and any other mode leaves the title
	/// unchanged. The detail boxes are always rewritten.
	/// </summary>
	public void XEnginePart1Select()
	{
		XSelectedEnginePart = 1;
		XGarageMode = PlayerPrefs.GetString("XGarageMode");
		if (XGarageMode == "XCareerMode")
		{
			XEnginePartsTitle.GetComponent<Text>().text = "COLD AIR INTAKE\n\nCOST \n100 $"; 
		}
		
		if (XGarageMode == "XQuickRace" || XGarageMode == "XGarage")
		{
			XEnginePartsTitle.GetComponent<Text>().text = "COLD AIR INTAKE"; 
		}
		XEnginePartsDetail1.GetComponent<Text>().text = "HORSEPOWER\n+ 5"; 
		XEnginePartsDetail2.GetComponent<Text>().text = "ACCELERATION\n+ 2"; 
		XUpdateEnginePartPanel();
	}
	
	/// <summary>
	/// Follows the same pattern as part 1, with a cost of 200 and gains of 10 horsepower and 5
	/// acceleration.
	/// </summary>
	public void XEnginePart2Select()
	{
		XSelectedEnginePart = 2;
		XGarageMode = PlayerPrefs.GetString("XGarageMode");
		if (XGarageMode == "XCareerMode")
		{
			XEnginePartsTitle.GetComponent<Text>().text = "PERFORMANCE EXHAUST\n\nCOST \n200 $"; 
		}
		
		if (XGarageMode == "XQuickRace" || XGarageMode == "XGarage")
		{
			XEnginePartsTitle.GetComponent<Text>().text = "PERFORMANCE EXHAUST"; 
		}
		XEnginePartsDetail1.GetComponent<Text>().text = "HORSEPOWER\n+ 10"; 
		XEnginePartsDetail2.GetComponent<Text>().text = "ACCELERATION\n+ 5"; 
		XUpdateEnginePartPanel();
	}
	
	/// <summary>
	/// Follows the same pattern as part 1, with a cost of 350 and gains of 15 horsepower and 8
	/// acceleration.
	/// </summary>
	public void XEnginePart3Select()
	{
		XSelectedEnginePart = 3;
		XGarageMode = PlayerPrefs.GetString("XGarageMode");
		if (XGarageMode == "XCareerMode")
		{
			XEnginePartsTitle.GetComponent<Text>().text = "CAT BACK EXHAUST\n\nCOST \n350 $"; 
		}
		
		if (XGarageMode == "XQuickRace" || XGarageMode == "XGarage")
		{
			XEnginePartsTitle.GetComponent<Text>().text = "CAT BACK EXHAUST"; 
		}
		XEnginePartsDetail1.GetComponent<Text>().text = "HORSEPOWER\n+ 15"; 
		XEnginePartsDetail2.GetComponent<Text>().text = "ACCELERATION\n+ 8";
		XUpdateEnginePartPanel();
	}
	
	/// <summary>
	/// Follows the same pattern as part 1, with a cost of 100 and gains of 10 horsepower and 5
	/// acceleration.
	/// </summary>
	public void XEnginePart4Select()
	{
		XSelectedEnginePart = 4;
		XGarageMode = PlayerPrefs.GetString("XGarageMode");
		if (XGarageMode == "XCareerMode")
		{
			XEnginePartsTitle.GetComponent<Text>().text = "RACING CAMSHAFTS\n\nCOST \n100 $"; 
		}
		
		if (XGarageMode == "XQuickRace" || XGarageMode == "XGarage")
		{
			XEnginePartsTitle.GetComponent<Text>().text = "RACING CAMSHAFTS"; 
		}
		XEnginePartsDetail1.GetComponent<Text>().text = "HORSEPOWER\n+ 10"; 
		XEnginePartsDetail2.GetComponent<Text>().text = "ACCELERATION\n+ 5"; 
		XUpdateEnginePartPanel();
	}
	
	/// <summary>
	/// Only toggles the pearl effects panel. No other panel or the colour picker is touched.
	/// </summary>
	public void XPearlPaintEffects()
	{
	XPearlEffectsPanel.SetActive(true);
	}
	
	public void XNonPearlPaints()
	{
	XPearlEffectsPanel.SetActive(false);
	}
	
    /// <summary>
    /// Stores brake level 1 for the selected car and saves it under that car's key. For example,
    /// car 2 sets XSelectedBrakesQ2 to 1 and saves it. A car number outside 1 to 3 changes nothing
    /// and skips the refresh.
    /// </summary>
    public void XBrakesLevel1()
	{
		switch (XSelectedQuickRaceCar)
		{
			case 1:
				XSelectedBrakesQ1 = 1;
				PlayerPrefs.SetInt("XSelectedBrakesQ1", XSelectedBrakesQ1);
				XUpdateGarageSetup();
				break;

			case 2:
				XSelectedBrakesQ2 = 1;
				PlayerPrefs.SetInt("XSelectedBrakesQ2", XSelectedBrakesQ2);
				XUpdateGarageSetup();
				break;
				
			case 3:
				XSelectedBrakesQ3 = 1;
				PlayerPrefs.SetInt("XSelectedBrakesQ3", XSelectedBrakesQ3);
				XUpdateGarageSetup();
				break;
		}
			// These lines run after the refresh, so they hide the rim XUpdateGarageSetup just
			// showed and leave the brakes in view. With no null test, XRims1 to XRims13 must all
			// be assigned.
			XRims1.SetActive(false);
			XRims2.SetActive(false);
			XRims3.SetActive(false);
			XRims4.SetActive(false);
			XRims5.SetActive(false);
			XRims6.SetActive(false);
			XRims7.SetActive(false);
			XRims8.SetActive(false);
			XRims9.SetActive(false);
			XRims10.SetActive(false);
			XRims11.SetActive(false);
			XRims12.SetActive(false);
			XRims13.SetActive(false);
	}
	
	/// <summary>
	/// Follows the same flow as XBrakesLevel1 but stores level 2, then hides the rims.
	/// </summary>
	public void XBrakesLevel2()
	{
		switch (XSelectedQuickRaceCar)
		{
			case 1:
				XSelectedBrakesQ1 = 2;
				PlayerPrefs.SetInt("XSelectedBrakesQ1", XSelectedBrakesQ1);
				XUpdateGarageSetup();
				break;

			case 2:
				XSelectedBrakesQ2 = 2;
				PlayerPrefs.SetInt("XSelectedBrakesQ2", XSelectedBrakesQ2);
				XUpdateGarageSetup();
				break;
				
			case 3:
				XSelectedBrakesQ3 = 2;
				PlayerPrefs.SetInt("XSelectedBrakesQ3", XSelectedBrakesQ3);
				XUpdateGarageSetup();
				break;
		}
			XRims1.SetActive(false);
			XRims2.SetActive(false);
			XRims3.SetActive(false);
			XRims4.SetActive(false);
			XRims5.SetActive(false);
			XRims6.SetActive(false);
			XRims7.SetActive(false);
			XRims8.SetActive(false);
			XRims9.SetActive(false);
			XRims10.SetActive(false);
			XRims11.SetActive(false);
			XRims12.SetActive(false);
			XRims13.SetActive(false);
	}
	
	/// <summary>
	/// Follows the same flow as XBrakesLevel1 but stores level 3, then hides the rims.
	/// </summary>
	public void XBrakesLevel3()
	{
		switch (XSelectedQuickRaceCar)
		{
			case 1:
				XSelectedBrakesQ1 = 3;
				PlayerPrefs.SetInt("XSelectedBrakesQ1", XSelectedBrakesQ1);
				XUpdateGarageSetup();
				break;

			case 2:
				XSelectedBrakesQ2 = 3;
				PlayerPrefs.SetInt("XSelectedBrakesQ2", XSelectedBrakesQ2);
				XUpdateGarageSetup();
				break;
				
			case 3:
				XSelectedBrakesQ3 = 3;
				PlayerPrefs.SetInt("XSelectedBrakesQ3", XSelectedBrakesQ3);
				XUpdateGarageSetup();
				break;
		}
			XRims1.SetActive(false);
			XRims2.SetActive(false);
			XRims3.SetActive(false);
			XRims4.SetActive(false);
			XRims5.SetActive(false);
			XRims6.SetActive(false);
			XRims7.SetActive(false);
			XRims8.SetActive(false);
			XRims9.SetActive(false);
			XRims10.SetActive(false);
			XRims11.SetActive(false);
			XRims12.SetActive(false);
			XRims13.SetActive(false);
	}
	
	/// <summary>
	/// Every rim, spoiler and brake model is hidden first and then one of each is shown, so exactly
	/// one of each is visible when the selection is in range and its object is set. The brakes are
	/// those of the selected car 2 or 3, else of car 1; the spoiler and rims are car 1's (Q1).
	/// </summary>
	public void XUpdateGarageSetup()
	{
	
	// Unity's implicit bool on an object is false for unassigned or destroyed objects, so missing
	// models are skipped rather than throwing.
	if (XRims1)
			{
			XRims1.SetActive(false);
			}
			if (XRims2)
			{
			XRims2.SetActive(false);
			}
			if (XRims3)
			{
			XRims3.SetActive(false);
			}
			if (XRims4)
			{
			XRims4.SetActive(false);
			}
			if (XRims5)
			{
			XRims5.SetActive(false);
			}
			if (XRims6)
			{
			XRims6.SetActive(false);
			}
			if (XRims7)
			{
			XRims7.SetActive(false);
			}
			if (XRims8)
			{
			XRims8.SetActive(false);
			}
			if (XRims9)
			{
			XRims9.SetActive(false);
			}
			if (XRims10)
			{
			XRims10.SetActive(false);
			}
			if (XRims11)
			{
			XRims11.SetActive(false);
			}
			if (XRims12)
			{
			XRims12.SetActive(false);
			}
			if (XRims13)
			{
			XRims13.SetActive(false);
			}
			if (XSpoiler1)
			{
			XSpoiler1.SetActive(false);
			}
			if (XSpoiler2)
			{
			XSpoiler2.SetActive(false);
			}
			if (XSpoiler3)
			{
			XSpoiler3.SetActive(false);
			}
			
			// Brake models are hidden along with the rims and spoilers, so a level with no case
			// below leaves no brake model shown.
			if (XBrakes1)
			{
			XBrakes1.SetActive(false);
			}
			if (XBrakes2)
			{
			XBrakes2.SetActive(false);
			}
			if (XBrakes3)
			{
			XBrakes3.SetActive(false);
			}
			
	
	// For example, with car 3 selected and XSelectedBrakesQ3 equal to 2, XBrakes2 is shown. A car
	// number of 4 falls through to XSelectedBrakesQ1.
	switch (XSelectedQuickRaceCar == 2 ? XSelectedBrakesQ2 : XSelectedQuickRaceCar == 3 ? XSelectedBrakesQ3 : XSelectedBrakesQ1)
			{
				case 1:
					if (XBrakes1)
					{
					XBrakes1.SetActive(true);
					}
					break;
					
				case 2:
					if (XBrakes2)
					{
					XBrakes2.SetActive(true);
					}
					break;
					
				case 3:
					if (XBrakes3)
					{
					XBrakes3.SetActive(true);
					}
					break;
			}
			
			// A spoiler value of 0, read from a key that was never saved, matches no case, so no
			// spoiler is shown.
			switch (XSelectedSpoilerQ1)
			{
				case 1:
					if (XSpoiler1)
					{
					XSpoiler1.SetActive(true);
					}
					break;
					
				case 2:
					if (XSpoiler2)
					{
					XSpoiler2.SetActive(true);
					}
					break;
					
				case 3:
					if (XSpoiler3)
					{
					XSpoiler3.SetActive(true);
					}
					break;
			}
			
			
			// A rim value of 0 or above 16 matches no case and leaves every rim hidden.
			switch (XSelectedRimsQ1)
			{
				case 1:
					if (XRims1)
					{
					XRims1.SetActive(true);
					}
					break;
					
				case 2:
					if (XRims2)
					{
					XRims2.SetActive(true);
					}
					break;
					
				case 3:
					if (XRims3)
					{
					XRims3.SetActive(true);
					}
					break;
					
				case 4:
					if (XRims4)
					{
					XRims4.SetActive(true);
					}
					break;
					
				case 5:
					if (XRims5)
					{
					XRims5.SetActive(true);
					}
					break;
					
				case 6:
					if (XRims6)
					{
					XRims6.SetActive(true);
					}
					break;
					
				case 7:
					if (XRims7)
					{
					XRims7.SetActive(true);
					}
					break;
					
				case 8:
					if (XRims8)
					{
					XRims8.SetActive(true);
					}
					break;
					
				case 9:
					if (XRims9)
					{
					XRims9.SetActive(true);
					}
					break;
					
				case 10:
					if (XRims10)
					{
					XRims10.SetActive(true);
					}
					break;
					
				case 11:
					if (XRims11)
					{
					XRims11.SetActive(true);
					}
					break;
					
				case 12:
					if (XRims12)
					{
					XRims12.SetActive(true);
					}
					break;
				
				case 13:
					if (XRims13)
					{
					XRims13.SetActive(true);
					}
					break;
					
				case 14:
					if (XRims14)
					{
					XRims14.SetActive(true);
					}
					break;
				
				case 15:
					if (XRims15)
					{
					XRims15.SetActive(true);
					}
					break;
				
				case 16:
					if (XRims16)
					{
					XRims16.SetActive(true);
					}
					break;
		}
	}
	
	/// <summary>
	/// At 13 nothing happens: no save and no refresh. For example, going from 12 to 13 saves 13 and
	/// then shows XRims13.
	/// </summary>
	public void XNextRims()
	{
	
		if (XSelectedRimsQ1 <13)
			{
			XSelectedRimsQ1 = XSelectedRimsQ1 + 1;
			PlayerPrefs.SetInt("XSelectedRimsQ1", XSelectedRimsQ1);
			XUpdateGarageSetup();
			}	
	}
	
	/// <summary>
	/// At 1 nothing happens. Otherwise the value drops by one, is saved and the models are
	/// refreshed.
	/// </summary>
	public void XPreviousRims()
	{
	
	if (XSelectedRimsQ1 >1)
			{
			XSelectedRimsQ1 = XSelectedRimsQ1 - 1;
			PlayerPrefs.SetInt("XSelectedRimsQ1", XSelectedRimsQ1);
			XUpdateGarageSetup();
			}	
	}
	
	/// <summary>
	/// The panel is switched before ColorPicker.XShow is set to true. XBodyPaintsBack undoes both
	/// steps.
	/// </summary>
	public void XBodyPaintsButton()
	{
		XPaintPanel.SetActive(false);
		XBodyPaintPanel.SetActive(true);
		XColorPicker.GetComponent<ColorPicker>().XShow = true;
	}
	
	/// <summary>
	/// Reverses XBodyPaintsButton and sets XShow to false on the colour picker.
	/// </summary>
	public void XBodyPaintsBack()
	{
	    XBodyPaintPanel.SetActive(false);
		XPaintPanel.SetActive(true);
		XColorPicker.GetComponent<ColorPicker>().XShow = false;
	}
	
	/// <summary>
	/// Car height, extras, spoilers, rims and paint all open from the visuals panel, and their back
	/// methods return to it. Each of these methods only toggles the two panels.
	/// </summary>
	public void XCarHeightButton()
	{
		XCarHeightPanel.SetActive(true);
		XVisualsPanel.SetActive(false);
	}
	
	public void XCarHeightBackButton()
	{
		XCarHeightPanel.SetActive(false);
		XVisualsPanel.SetActive(true);
	}
	
	public void XExtrasButton()
	{
		XExtrasPanel.SetActive(true);
		XVisualsPanel.SetActive(false);
	}
	
	public void XExtrasBackButton()
	{
		XExtrasPanel.SetActive(false);
		XVisualsPanel.SetActive(true);
	}
	
	public void XSpoilersButton()
	{
		XSpoilersPanel.SetActive(true);
		XVisualsPanel.SetActive(false);
	}
	
	public void XSpoilersBackButton()
	{
		XSpoilersPanel.SetActive(false);
		XVisualsPanel.SetActive(true);
	}
	
	public void XRimsButton()
	{
		XRimsPanel.SetActive(true);
		XVisualsPanel.SetActive(false);
	}
	
	public void XRimsBackButton()
	{
		XRimsPanel.SetActive(false);
		XVisualsPanel.SetActive(true);
	}
	
	public void XPaintButton()
	{
	XPaintPanel.SetActive(true);
		XVisualsPanel.SetActive(false);
	}
	
	public void XPaintBackButton()
	{
		XPaintPanel.SetActive(false);
		XVisualsPanel.SetActive(true);
	}
	
	/// <summary>
	/// Visuals opens from the customize panel, and XVisualsBackButton returns to that panel.
	/// </summary>
	public void XVisualsButton()
	{
		XCustomizePanel.SetActive(false);
		XVisualsPanel.SetActive(true);
	}
	
	public void XVisualsBackButton()
	{
		XCustomizePanel.SetActive(true);
		XVisualsPanel.SetActive(false);
	}
	
	/// <summary>
	/// Transmission, ECU, suspension, weight reduction, nitrous and turbo each swap places with the
	/// performance panel. Their back methods swap the two panels back.
	/// </summary>
	public void XTransmissionButton()
	{
		XPerformancePanel.SetActive(false);
		XTransmissionPanel.SetActive(true);
	}
	
	public void XTransmissionButtonBack()
	{
		XPerformancePanel.SetActive(true);
		XTransmissionPanel.SetActive(false);
	}
	
	public void XECUButton()
	{
		XPerformancePanel.SetActive(false);
		XECUPanel.SetActive(true);
	}
	
	public void XECUButtonBack()
	{
		XPerformancePanel.SetActive(true);
		XECUPanel.SetActive(false);
	}
	
	public void XSuspensionButton()
	{
		XPerformancePanel.SetActive(false);
		XSuspensionPanel.SetActive(true);
	}
	
	public void XSuspensionButtonBack()
	{
		XPerformancePanel.SetActive(true);
		XSuspensionPanel.SetActive(false);
	}
	
	/// <summary>
	/// The refresh runs first so the selected brake model is shown, and then every rim is hidden.
	/// In the reverse order, XUpdateGarageSetup would show the selected rim again.
	/// </summary>
	public void XBrakesButton()
	{
		XPerformancePanel.SetActive(false);
		XBrakesPanel.SetActive(true);
		XUpdateGarageSetup();
			XRims1.SetActive(false);
			XRims2.SetActive(false);
			XRims3.SetActive(false);
			XRims4.SetActive(false);
			XRims5.SetActive(false);
			XRims6.SetActive(false);
			XRims7.SetActive(false);
			XRims8.SetActive(false);
			XRims9.SetActive(false);
			XRims10.SetActive(false);
			XRims11.SetActive(false);
			XRims12.SetActive(false);
			XRims13.SetActive(false);
	}
	
	/// <summary>
	/// Refreshing on the way out shows the selected rim again, after XBrakesButton hid all rims.
	/// </summary>
	public void XBrakesButtonBack()
	{
		XPerformancePanel.SetActive(true);
		XBrakesPanel.SetActive(false);
		XUpdateGarageSetup();
	}
	
	public void XWeightRButton()
	{
		XPerformancePanel.SetActive(false);
		XWeightReductionPanel.SetActive(true);
	}
	
	public void XWeightRButtonBack()
	{
		XPerformancePanel.SetActive(true);
		XWeightReductionPanel.SetActive(false);
	}
	
	public void XNitrousButton()
	{
		XPerformancePanel.SetActive(false);
		XNitrousPanel.SetActive(true);
	}
	
	public void XNitrousButtonBack()
	{
		XPerformancePanel.SetActive(true);
		XNitrousPanel.SetActive(false);
	}
	
	public void XTurboButton()
	{
		XPerformancePanel.SetActive(false);
		XTurboChargerPanel.SetActive(true);
	}
	
	public void XTurboButtonBack()
	{
		XPerformancePanel.SetActive(true);
		XTurboChargerPanel.SetActive(false);
	}
	
	/// <summary>
	/// Customize swaps places with the main panel, and its back method reverses the swap.
	/// </summary>
	public void XCustomize()
	{
	 XMainPanel.SetActive(false);
	 XCustomizePanel.SetActive(true);
	}
	
	public void XCustomizeBackButton()
	{
	 XMainPanel.SetActive(true);
	 XCustomizePanel.SetActive(false);
	}
	
	/// <summary>
	/// The driving mode is saved first, so it is stored even when no branch below matches. Each
	/// matching branch saves the car number and writes XGoingToScene before loading XMasterScene.
	/// The chosen destination travels only through that key.
	/// </summary>
	public void XRaceButton()
	{
	PlayerPrefs.SetString("XDrivingMode", XDrivingMode);
	
	//GETTING WHICH GAME MODE WE ARE IN HERE:
	XPlayMode = PlayerPrefs.GetString("XPlayMode");
	
	//SETTING THINGS UP IN THE GARAGE BEFORE STARTING
	if (XPlayMode == "XQuickRaceGarage")
	{
	// The XQuickRaceGarage and XSinglePlayer play modes write the same free-ride destination.
	PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
	PlayerPrefs.SetString("XGoingToScene","XFreeRideScene2");
	Application.LoadLevel("XMasterScene");
	}	
	
	if (XPlayMode == "XSinglePlayer")
	{
	PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
	PlayerPrefs.SetString("XGoingToScene","XFreeRideScene2");
	Application.LoadLevel("XMasterScene");
	}
	
	// Multiplayer writes a different free-ride destination from the single-player modes, but goes
	// through the same loader scene.
	if (XPlayMode == "XMultiPlayer")
	{
	PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
	PlayerPrefs.SetString("XGoingToScene","XFreeRideMultiplayerBig");
	Application.LoadLevel("XMasterScene");
	}

 // When the race type is neither XQuickCircuit nor XQuickDrift, nothing is written beyond the
 // driving mode and no scene loads.
 if (XPlayMode == "XQuickRace")
 {
	XRaceType = PlayerPrefs.GetString("XRaceType");
		// The circuit index maps 1 to 3 onto the drift scenes and 4 to 6 onto the circuit scenes.
		// For example, 4 writes XCircuit1. An index outside 1 to 6 leaves XGoingToScene at its
		// previous value, which Start set to XMainScreen, and the load still happens.
		if (XRaceType == "XQuickCircuit")
		{
		PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
		XSelectedCircuit = PlayerPrefs.GetInt("XSelectedCircuit");
		
		if (XSelectedCircuit == 1)
			{
			PlayerPrefs.SetString("XGoingToScene","XDrift1");
			}
		
		if (XSelectedCircuit == 2)
			{
			PlayerPrefs.SetString("XGoingToScene","XDrift2");
			}
		
		if (XSelectedCircuit == 3)
			{
			PlayerPrefs.SetString("XGoingToScene","XDrift3");
			}
		
		if (XSelectedCircuit == 4)
			{
			PlayerPrefs.SetString("XGoingToScene","XCircuit1");
			}
		
		if (XSelectedCircuit == 5)
			{
			PlayerPrefs.SetString("XGoingToScene","XCircuit2");
			}
		
		if (XSelectedCircuit == 6)
			{
			PlayerPrefs.SetString("XGoingToScene","XCircuit3");
			}
		Application.LoadLevel("XMasterScene");
		}
		
		// Uses the same six-way mapping as the circuit branch, keyed by XSelectedDrift. For
		// example, 2 writes XDrift2.
		if (XRaceType == "XQuickDrift")
		{
		PlayerPrefs.SetInt("XSelectedQuickRaceCar", XSelectedQuickRaceCar);
		XSelectedDrift = PlayerPrefs.GetInt("XSelectedDrift");
		
		
		if (XSelectedDrift == 1)
			{
			PlayerPrefs.SetString("XGoingToScene","XDrift1");
			}
		
		if (XSelectedDrift == 2)
			{
			PlayerPrefs.SetString("XGoingToScene","XDrift2");
			}
		
		if (XSelectedDrift == 3)
			{
			PlayerPrefs.SetString("XGoingToScene","XDrift3");
			}
		
		if (XSelectedDrift == 4)
			{
			PlayerPrefs.SetString("XGoingToScene","XCircuit1");
			}
		
		if (XSelectedDrift == 5)
			{
			PlayerPrefs.SetString("XGoingToScene","XCircuit2");
			}
		
		if (XSelectedDrift == 6)
			{
			PlayerPrefs.SetString("XGoingToScene","XCircuit3");
			}
		Application.LoadLevel("XMasterScene");
		}
	}
	
	}
	
	/// <summary>
	/// Retargets the orbit camera and rewrites the five labels for the selected car. Cases 8 to 11
	/// show identical text but target different car objects. Values outside 1 to 11 change nothing.
	/// Start does not call this method.
	/// </summary>
	public void XUpdateGarage()
	{
		switch (XSelectedQuickRaceCar)
		{
			case 1:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar1.transform;
				XCarNameText.GetComponent<Text>().text = "1976 APOLLO\nGTO";
				XCarTransmissionText.GetComponent<Text>().text = "REAR WHEEL DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    260 @ 6000 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            220 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       42/100";
				break;
				
			case 2:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar2.transform;
				XCarNameText.GetComponent<Text>().text = "ORION\nBOOSTER R";
				XCarTransmissionText.GetComponent<Text>().text = "FRONT WHEEL DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    288.8 @ 7500 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            240 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       55/100";
				break;
				
			case 3:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar3.transform;
				XCarNameText.GetComponent<Text>().text = "VOSTOK GTS";
				XCarTransmissionText.GetComponent<Text>().text = "FOUR WHEEL DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    294.6 @ 6500 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            250 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       50/100";
				break;
				
			case 4:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar4.transform;
				XCarNameText.GetComponent<Text>().text = "AGENA SV";
				XCarTransmissionText.GetComponent<Text>().text = "FOUR WHEEL DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    346.6 @ 7000 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            260 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       61/100";
				break;
				
			case 5:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar5.transform;
				XCarNameText.GetComponent<Text>().text = "SATURN SPEEDSTER";
				XCarTransmissionText.GetComponent<Text>().text = "FRONT WHEEL DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    335.1 @ 5500 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            250 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       56/100";
				break;
				
			case 6:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar6.transform;
				XCarNameText.GetComponent<Text>().text = "SHENZHOU GT";
				XCarTransmissionText.GetComponent<Text>().text = "FOUR WHEEL DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    392 @ 6500 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            280 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       60/100";
				break;
				
			case 7:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar7.transform;
				XCarNameText.GetComponent<Text>().text = "ATLAS GTR";
				XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    433.3 @ 7000 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            300 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       50/100";
				break;
				
			case 8:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar8.transform;
				XCarNameText.GetComponent<Text>().text = "2016 TITAN";
				XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    462.2 @ 8000 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            340 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       46/100";
				break;
				
			case 9:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar9.transform;
				XCarNameText.GetComponent<Text>().text = "2016 TITAN";
				XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    462.2 @ 8000 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            340 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       46/100";
				break;
				
			case 10:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar10.transform;
				XCarNameText.GetComponent<Text>().text = "2016 TITAN";
				XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    462.2 @ 8000 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            340 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       46/100";
				break;
				
			case 11:
				XMainCam.GetComponent<OrbitCamera>().target = XPlayerCar11.transform;
				XCarNameText.GetComponent<Text>().text = "2016 TITAN";
				XCarTransmissionText.GetComponent<Text>().text = "ADJUSTABLE DRIVE";
				XCarHorsepowerText.GetComponent<Text>().text = "HORSEPOWER    462.2 @ 8000 RPM";
				XCarTopSpeedText.GetComponent<Text>().text = "TOP SPEED            340 km/h";
				XCarHandlingText.GetComponent<Text>().text = "HANDLING       46/100";
				break;
		}
	}
	
	/// <summary>
	/// Stops at 4. The colour picker's car is updated only when the index actually changes, while
	/// the garage view is refreshed either way.
	/// </summary>
	public void XNextCar()
	{
		if (XSelectedQuickRaceCar < 4)
		{
		XSelectedQuickRaceCar = XSelectedQuickRaceCar + 1;
		XColorPicker.GetComponent<ColorPicker>().XSelectedCarToPaint = XSelectedQuickRaceCar;
		}
		
		XUpdateGarage();
	}
	
	/// <summary>
	/// Stops at 1 and otherwise mirrors XNextCar: the paint target is synced on a change and the
	/// view is always refreshed.
	/// </summary>
	public void XPreviousCar()
	{
		if (XSelectedQuickRaceCar > 1)
		{
		XSelectedQuickRaceCar = XSelectedQuickRaceCar - 1;
		XColorPicker.GetComponent<ColorPicker>().XSelectedCarToPaint = XSelectedQuickRaceCar;
		}
		
		XUpdateGarage();
	}
	
	/// <summary>
	/// The engine panel swaps places with the performance panel, and XEngineBackButton reverses the
	/// swap.
	/// </summary>
	public void XEngineButton()
	{
	XEnginePanel.SetActive(true);
	XPerformancePanel.SetActive(false);
	}
	
	public void XEngineBackButton()
	{
	XEnginePanel.SetActive(false);
	XPerformancePanel.SetActive(true);
	}
	
	/// <summary>
	/// Performance opens from the customize panel, and XPerformanceBackButton returns to it.
	/// </summary>
	public void XPerformanceButton()
	{
	XCustomizePanel.SetActive(false);
	XPerformancePanel.SetActive(true);
	}
	
	/// <summary>
	/// Photo mode opens from the main panel.
	/// </summary>
	public void XPhotoButton()
	{
		XMainPanel.SetActive(false);
		XPhotoPanel.SetActive(true);
	}
	
	
	public void XPerformanceBackButton()
	{
	XCustomizePanel.SetActive(true);
	XPerformancePanel.SetActive(false);
	}
	
	/// <summary>
	/// Also hides the performance panel, so returning from photo mode leaves the main panel showing
	/// even if performance was active.
	/// </summary>
	public void XPhotoModeBack()
	{
	XMainPanel.SetActive(true);
	XPerformancePanel.SetActive(false);
	XPhotoPanel.SetActive(false);
	}
	
	/// <summary>
	/// The flag is read from PlayerPrefs at exit time. The value 1 goes to the main screen. The
	/// value 0 ends with XPlayMode and XGoingToScene both set to XCareerFreeRide. Any other value
	/// leaves the scene as it is.
	/// </summary>
	public void XExitGarage()
	{
		XReturnToMainScreenOnExit = PlayerPrefs.GetInt("XReturnToMainScreenOnExit");
		if (XReturnToMainScreenOnExit == 1)
		{
		PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
		Application.LoadLevel("XMasterScene");
		}
		
		if (XReturnToMainScreenOnExit == 0)
		{
		PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
		Application.LoadLevel("XMasterScene");
		PlayerPrefs.SetString("XPlayMode", "XCareerFreeRide");
		PlayerPrefs.SetString("XGoingToScene", "XCareerFreeRide");
		Application.LoadLevel("XMasterScene");
		}
	}
	
    /// <summary>
    /// Unity calls this once before the first frame. Missing PlayerPrefs keys read as 0, so a first
    /// visit yields zero ownership flags and zero selections until the seeding step below.
    /// </summary>
    void Start()
    {
	
// Each flag is read under a key spelled exactly like its field.
XQC1HasEngine1 = PlayerPrefs.GetInt("XQC1HasEngine1");
XQC1HasEngine2 = PlayerPrefs.GetInt("XQC1HasEngine2");
XQC1HasEngine3 = PlayerPrefs.GetInt("XQC1HasEngine3");
XQC1HasEngine4 = PlayerPrefs.GetInt("XQC1HasEngine4");
XQC2HasEngine1 = PlayerPrefs.GetInt("XQC2HasEngine1");
XQC2HasEngine2 = PlayerPrefs.GetInt("XQC2HasEngine2");
XQC2HasEngine3 = PlayerPrefs.GetInt("XQC2HasEngine3");
XQC2HasEngine4 = PlayerPrefs.GetInt("XQC2HasEngine4");
XQC3HasEngine1 = PlayerPrefs.GetInt("XQC3HasEngine1");
XQC3HasEngine2 = PlayerPrefs.GetInt("XQC3HasEngine2");
XQC3HasEngine3 = PlayerPrefs.GetInt("XQC3HasEngine3");
XQC3HasEngine4 = PlayerPrefs.GetInt("XQC3HasEngine4");
XQC4HasEngine1 = PlayerPrefs.GetInt("XQC4HasEngine1");
XQC4HasEngine2 = PlayerPrefs.GetInt("XQC4HasEngine2");
XQC4HasEngine3 = PlayerPrefs.GetInt("XQC4HasEngine3");
XQC4HasEngine4 = PlayerPrefs.GetInt("XQC4HasEngine4");
XQC5HasEngine1 = PlayerPrefs.GetInt("XQC5HasEngine1");
XQC5HasEngine2 = PlayerPrefs.GetInt("XQC5HasEngine2");
XQC5HasEngine3 = PlayerPrefs.GetInt("XQC5HasEngine3");
XQC5HasEngine4 = PlayerPrefs.GetInt("XQC5HasEngine4");
XQC6HasEngine1 = PlayerPrefs.GetInt("XQC6HasEngine1");
XQC6HasEngine2 = PlayerPrefs.GetInt("XQC6HasEngine2");
XQC6HasEngine3 = PlayerPrefs.GetInt("XQC6HasEngine3");
XQC6HasEngine4 = PlayerPrefs.GetInt("XQC6HasEngine4");
XQC7HasEngine1 = PlayerPrefs.GetInt("XQC7HasEngine1");
XQC7HasEngine2 = PlayerPrefs.GetInt("XQC7HasEngine2");
XQC7HasEngine3 = PlayerPrefs.GetInt("XQC7HasEngine3");
XQC7HasEngine4 = PlayerPrefs.GetInt("XQC7HasEngine4");

XQC1HasECU1 = PlayerPrefs.GetInt("XQC1HasECU1");
XQC1HasECU2 = PlayerPrefs.GetInt("XQC1HasECU2");
XQC1HasECU3 = PlayerPrefs.GetInt("XQC1HasECU3");
XQC1HasECU4 = PlayerPrefs.GetInt("XQC1HasECU4");
XQC2HasECU1 = PlayerPrefs.GetInt("XQC2HasECU1");
XQC2HasECU2 = PlayerPrefs.GetInt("XQC2HasECU2");
XQC2HasECU3 = PlayerPrefs.GetInt("XQC2HasECU3");
XQC2HasECU4 = PlayerPrefs.GetInt("XQC2HasECU4");
XQC3HasECU1 = PlayerPrefs.GetInt("XQC3HasECU1");
XQC3HasECU2 = PlayerPrefs.GetInt("XQC3HasECU2");
XQC3HasECU3 = PlayerPrefs.GetInt("XQC3HasECU3");
XQC3HasECU4 = PlayerPrefs.GetInt("XQC3HasECU4");
XQC4HasECU1 = PlayerPrefs.GetInt("XQC4HasECU1");
XQC4HasECU2 = PlayerPrefs.GetInt("XQC4HasECU2");
XQC4HasECU3 = PlayerPrefs.GetInt("XQC4HasECU3");
XQC4HasECU4 = PlayerPrefs.GetInt("XQC4HasECU4");
XQC5HasECU1 = PlayerPrefs.GetInt("XQC5HasECU1");
XQC5HasECU2 = PlayerPrefs.GetInt("XQC5HasECU2");
XQC5HasECU3 = PlayerPrefs.GetInt("XQC5HasECU3");
XQC5HasECU4 = PlayerPrefs.GetInt("XQC5HasECU4");
XQC6HasECU1 = PlayerPrefs.GetInt("XQC6HasECU1");
XQC6HasECU2 = PlayerPrefs.GetInt("XQC6HasECU2");
XQC6HasECU3 = PlayerPrefs.GetInt("XQC6HasECU3");
XQC6HasECU4 = PlayerPrefs.GetInt("XQC6HasECU4");
XQC7HasECU1 = PlayerPrefs.GetInt("XQC7HasECU1");
XQC7HasECU2 = PlayerPrefs.GetInt("XQC7HasECU2");
XQC7HasECU3 = PlayerPrefs.GetInt("XQC7HasECU3");
XQC7HasECU4 = PlayerPrefs.GetInt("XQC7HasECU4");

XQC1HasSuspension1 = PlayerPrefs.GetInt("XQC1HasSuspension1");
XQC1HasSuspension2 = PlayerPrefs.GetInt("XQC1HasSuspension2");
XQC1HasSuspension3 = PlayerPrefs.GetInt("XQC1HasSuspension3");
XQC1HasSuspension4 = PlayerPrefs.GetInt("XQC1HasSuspension4");
XQC2HasSuspension1 = PlayerPrefs.GetInt("XQC2HasSuspension1");
XQC2HasSuspension2 = PlayerPrefs.GetInt("XQC2HasSuspension2");
XQC2HasSuspension3 = PlayerPrefs.GetInt("XQC2HasSuspension3");
XQC2HasSuspension4 = PlayerPrefs.GetInt("XQC2HasSuspension4");
XQC3HasSuspension1 = PlayerPrefs.GetInt("XQC3HasSuspension1");
XQC3HasSuspension2 = PlayerPrefs.GetInt("XQC3HasSuspension2");
XQC3HasSuspension3 = PlayerPrefs.GetInt("XQC3HasSuspension3");
XQC3HasSuspension4 = PlayerPrefs.GetInt("XQC3HasSuspension4");
XQC4HasSuspension1 = PlayerPrefs.GetInt("XQC4HasSuspension1");
XQC4HasSuspension2 = PlayerPrefs.GetInt("XQC4HasSuspension2");
XQC4HasSuspension3 = PlayerPrefs.GetInt("XQC4HasSuspension3");
XQC4HasSuspension4 = PlayerPrefs.GetInt("XQC4HasSuspension4");
XQC5HasSuspension1 = PlayerPrefs.GetInt("XQC5HasSuspension1");
XQC5HasSuspension2 = PlayerPrefs.GetInt("XQC5HasSuspension2");
XQC5HasSuspension3 = PlayerPrefs.GetInt("XQC5HasSuspension3");
XQC5HasSuspension4 = PlayerPrefs.GetInt("XQC5HasSuspension4");
XQC6HasSuspension1 = PlayerPrefs.GetInt("XQC6HasSuspension1");
XQC6HasSuspension2 = PlayerPrefs.GetInt("XQC6HasSuspension2");
XQC6HasSuspension3 = PlayerPrefs.GetInt("XQC6HasSuspension3");
XQC6HasSuspension4 = PlayerPrefs.GetInt("XQC6HasSuspension4");
XQC7HasSuspension1 = PlayerPrefs.GetInt("XQC7HasSuspension1");
XQC7HasSuspension2 = PlayerPrefs.GetInt("XQC7HasSuspension2");
XQC7HasSuspension3 = PlayerPrefs.GetInt("XQC7HasSuspension3");
XQC7HasSuspension4 = PlayerPrefs.GetInt("XQC7HasSuspension4");

XQC1HasBrakes1 = PlayerPrefs.GetInt("XQC1HasBrakes1");
XQC1HasBrakes2 = PlayerPrefs.GetInt("XQC1HasBrakes2");
XQC1HasBrakes3 = PlayerPrefs.GetInt("XQC1HasBrakes3");
XQC1HasBrakes4 = PlayerPrefs.GetInt("XQC1HasBrakes4");
XQC2HasBrakes1 = PlayerPrefs.GetInt("XQC2HasBrakes1");
XQC2HasBrakes2 = PlayerPrefs.GetInt("XQC2HasBrakes2");
XQC2HasBrakes3 = PlayerPrefs.GetInt("XQC2HasBrakes3");
XQC2HasBrakes4 = PlayerPrefs.GetInt("XQC2HasBrakes4");
XQC3HasBrakes1 = PlayerPrefs.GetInt("XQC3HasBrakes1");
XQC3HasBrakes2 = PlayerPrefs.GetInt("XQC3HasBrakes2");
XQC3HasBrakes3 = PlayerPrefs.GetInt("XQC3HasBrakes3");
XQC3HasBrakes4 = PlayerPrefs.GetInt("XQC3HasBrakes4");
XQC4HasBrakes1 = PlayerPrefs.GetInt("XQC4HasBrakes1");
XQC4HasBrakes2 = PlayerPrefs.GetInt("XQC4HasBrakes2");
XQC4HasBrakes3 = PlayerPrefs.GetInt("XQC4HasBrakes3");
XQC4HasBrakes4 = PlayerPrefs.GetInt("XQC4HasBrakes4");
XQC5HasBrakes1 = PlayerPrefs.GetInt("XQC5HasBrakes1");
XQC5HasBrakes2 = PlayerPrefs.GetInt("XQC5HasBrakes2");
XQC5HasBrakes3 = PlayerPrefs.GetInt("XQC5HasBrakes3");
XQC5HasBrakes4 = PlayerPrefs.GetInt("XQC5HasBrakes4");
XQC6HasBrakes1 = PlayerPrefs.GetInt("XQC6HasBrakes1");
XQC6HasBrakes2 = PlayerPrefs.GetInt("XQC6HasBrakes2");
XQC6HasBrakes3 = PlayerPrefs.GetInt("XQC6HasBrakes3");
XQC6HasBrakes4 = PlayerPrefs.GetInt("XQC6HasBrakes4");
XQC7HasBrakes1 = PlayerPrefs.GetInt("XQC7HasBrakes1");
XQC7HasBrakes2 = PlayerPrefs.GetInt("XQC7HasBrakes2");
XQC7HasBrakes3 = PlayerPrefs.GetInt("XQC7HasBrakes3");
XQC7HasBrakes4 = PlayerPrefs.GetInt("XQC7HasBrakes4");
		
	// Sets XMainScreen as the default destination. An XRaceButton branch whose index matches no
	// scene leaves this value in place.
	PlayerPrefs.SetString("XGoingToScene", "XMainScreen");
	
	// Garage mode is read once here for the paint buttons. The engine-part select methods read it
	// again themselves.
	XGarageMode = PlayerPrefs.GetString("XGarageMode");
	
	XSelectedRimsQ1 = PlayerPrefs.GetInt("XSelectedRimsQ1");
    XSelectedBrakesQ1 = PlayerPrefs.GetInt("XSelectedBrakesQ1");
    XSelectedSpoilerQ1 = PlayerPrefs.GetInt("XSelectedSpoilerQ1");
	
	XSelectedRimsQ2 = PlayerPrefs.GetInt("XSelectedRimsQ2");
    XSelectedBrakesQ2 = PlayerPrefs.GetInt("XSelectedBrakesQ2");
    XSelectedSpoilerQ2 = PlayerPrefs.GetInt("XSelectedSpoilerQ2");
	
	XSelectedRimsQ3 = PlayerPrefs.GetInt("XSelectedRimsQ3");
    XSelectedBrakesQ3 = PlayerPrefs.GetInt("XSelectedBrakesQ3");
    XSelectedSpoilerQ3 = PlayerPrefs.GetInt("XSelectedSpoilerQ3");
	
		// Only car 1's rim value is tested, since rims are never saved as 0 by this class. If it
		// is nonzero, any other selection that reads 0 stays 0, and XUpdateGarageSetup then shows
		// nothing for it.
		if (XSelectedRimsQ1 == 0)
			{
			Debug.Log ("X First time entering garage..setting up");
			XSelectedRimsQ1 = 1;
			XSelectedBrakesQ1 = 1;
			XSelectedSpoilerQ1 = 1;
			
			XSelectedRimsQ2 = 1;
			XSelectedBrakesQ2 = 1;
			XSelectedSpoilerQ2 = 1;
			
			XSelectedRimsQ3 = 1;
			XSelectedBrakesQ3 = 1;
			XSelectedSpoilerQ3 = 1;
			
			PlayerPrefs.SetInt("XSelectedRimsQ1", 1);
			PlayerPrefs.SetInt("XSelectedBrakesQ1", 1);
			PlayerPrefs.SetInt("XSelectedSpoilerQ1", 1);
			
			PlayerPrefs.SetInt("XSelectedRimsQ2", 1);
			PlayerPrefs.SetInt("XSelectedBrakesQ2", 1);
			PlayerPrefs.SetInt("XSelectedSpoilerQ2", 1);
			
			PlayerPrefs.SetInt("XSelectedRimsQ3", 1);
			PlayerPrefs.SetInt("XSelectedBrakesQ3", 1);
			PlayerPrefs.SetInt("XSelectedSpoilerQ3", 1);
			}
		
		// Runs after the seeding step so the first visit already shows rim 1, spoiler 1 and brake
		// level 1.
		XUpdateGarageSetup();
    }

    /// <summary>
    /// GetKeyDown is true only on the frame the key goes down, so holding it runs XExitGarage once.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))//BACK KEY 
        {
          XExitGarage();
        }
    }
}
