using UnityEngine;

/// <summary>
/// Runs the online game; XMainControllerScript.Awake turns it on for multiplayer.
/// </summary>
public class XMultiplayerSceneControl : MonoBehaviour
{
}
