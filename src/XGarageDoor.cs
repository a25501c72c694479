using UnityEngine;

/// <summary>
/// Shows the enter-garage prompt while any collider is inside this trigger and hides it on exit;
/// overlapping colliders are not counted, so the first one to leave hides it.
/// </summary>
public class XGarageDoor : MonoBehaviour
{
  //Objects
  public GameObject XEnterGaragePanel;
  
  //Function - On trigger enter
  private void OnTriggerEnter(Collider other)
  {
    //Turn on UI
    XEnterGaragePanel.SetActive(true);
  }
  
  //Function - On trigger exit
  private void OnTriggerExit(Collider other)
  {
    //Turn off UI
    XEnterGaragePanel.SetActive(false);
  }
  
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
