/*
 * Sits on a trigger collider and reacts to objects tagged Player while not in chase mode. If the
 * trigger belongs to an AI car, that car slows to 20 while a player is inside and returns to 80 on
 * exit. Otherwise, outside a multiplayer chase, the player's parent object is stored as the chase
 * target. XMainController's challenger flag tracks whether a player is in range. Once chase mode
 * is set, Update keeps the AI car at 180.
 */
using UnityEngine;

public class XDetectPlayer : MonoBehaviour {

	public bool XIsInPlayerProximity = false;
    public bool XIsInChaseMode = false;

    void OnTriggerStay(Collider other)

    {
        if (XIsInChaseMode == false)
        {
            // Logs every collider tag on every frame it stays inside.
            Debug.Log(other.tag);
            if (other.tag == "Player")
            {
				XIsInPlayerProximity = true;
				if(GetComponentInParent<RCC_AICarController>())
				{
	            	GetComponentInParent<RCC_AICarController>().maximumSpeed = 20f;
				}
				else
				{
					if(GetComponentInParent<RCC_AICarController>() == null && (GameObject.Find("XMainController").GetComponent<XMainControllerScript>().XInMultiPlayerChase == false))
					{
						// Stores the parent object, since the player's collider is taken to be a
						// child of the player object.
						GameObject.Find("XMainController").GetComponent<XMainControllerScript>().XChasePlayer1 = other.transform.parent.gameObject;
					}
				}

				GameObject.Find("XMainController").GetComponent<XMainControllerScript>().XChallengerPresent=true;
            }
        }
    }


    void OnTriggerExit(Collider other)
    {
        if ((XIsInChaseMode == false) && (other.tag == "Player"))
            {
				XIsInPlayerProximity=false;
				if(GetComponentInParent<RCC_AICarController>())
				{
                	GetComponentInParent<RCC_AICarController>().maximumSpeed = 80f;
				}
				GameObject.Find("XMainController").GetComponent<XMainControllerScript>().XChallengerPresent=false;
            }
        
    }



    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Re-applied every frame, overriding the 20 and 80 limits set by the trigger handlers.
	if ((XIsInChaseMode == true) && (GetComponentInParent<RCC_AICarController>()))

	       	{	
			GetComponentInParent<RCC_AICarController>().maximumSpeed = 180f;
		}
	}
}
