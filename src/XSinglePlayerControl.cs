using UnityEngine;

/// <summary>
/// Runs the offline game; XMainControllerScript.Awake turns it on for single player and any other
/// play mode but multiplayer.
/// </summary>
public class XSinglePlayerControl : MonoBehaviour
{
}
