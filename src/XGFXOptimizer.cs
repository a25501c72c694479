/*
 * Runs a timed calibration: each frame adds to Xtimer, and once it passes 0.8 s the percentage
 * rises by one and the bar redraws, so 100 is reached after roughly 80 seconds. At 100 the temp
 * text is copied into the result and the done panel replaces the controls. The button handlers
 * store the choice in PlayerPrefs and load XMasterScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class XGFXOptimizer : MonoBehaviour {

	public float Xtimer;

	public GameObject XCalibratingBar;
	public GameObject XCalibratingResult;
	public GameObject XCalibratingTemp;
	public GameObject XCalibrationControls;
	public GameObject XCalibrationDone;
	public GameObject XMiniMap;

	public int XCalibrationPercentage;
		
	void Start () {
		if(FindObjectOfType<RCC_Camera>()){
			FindObjectOfType<RCC_Camera>().ChangeCamera();
			FindObjectOfType<RCC_Camera>().ChangeCamera();
		}
	}

	void Update () {

		Xtimer += Time.deltaTime;

		// Once the value reaches 100 this guard stays false, so Update calls XCalibrationComplete
		// just once.
		if(XCalibrationPercentage <= 99 && Xtimer > 0.8f){
			
			Xtimer = 0f;
			XCalibrationPercentage ++;
			XCalibratingBar.GetComponent<UIBarScript>().UpdateValue(XCalibrationPercentage , 100);

			if(XCalibrationPercentage > 99){
				XCalibrationComplete();
			}

		}

	}

	public void XApplyRecommended(){
		PlayerPrefs.SetString("XGFXOptimized" , "Optimized");
		// Saves whatever the result text holds when the button is pressed.
		PlayerPrefs.SetString("XGFXQuality" , XCalibratingResult.GetComponent<Text>().text);
		PlayerPrefs.SetString("XGoingToScene" , "XMainScreen");
		Application.LoadLevel("XMasterScene");
	}

	public void XGoToManualSettings(){
		PlayerPrefs.SetString("XGFXOptimized" , "XManual");
		PlayerPrefs.SetString("XGFXQuality" , "XGoToManual");
		PlayerPrefs.SetString("XGoingToScene" , "XMainScreen");
		Application.LoadLevel("XMasterScene");
	}

	public void XSkipButton(){
		PlayerPrefs.SetString("XGFXOptimized" , "XSkipped");
		PlayerPrefs.SetString("XGoingToScene" , "XMainScreen");
		Application.LoadLevel ("XMasterScene");
	}

	public void XCalibrationComplete(){

		XCalibrationDone.SetActive(true);
		XCalibratingResult.GetComponent<Text>().text = XCalibratingTemp.GetComponent<Text>().text;
		XCalibrationControls.SetActive(false);
		XMiniMap.SetActive(false);

	}

}
