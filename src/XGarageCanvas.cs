/*
 * Two button handlers: one loads XGarageScene, the other just hides this canvas object.
 */
using UnityEngine;

public class XGarageCanvas : MonoBehaviour {

	public void XEnterGarage(){
		Application.LoadLevel("XGarageScene");
	}

	public void XDontEnterGarage(){
		gameObject.SetActive(false);
	}

	void Start () {
	
	}

	void Update () {
	
	}

}
