//Stands in for the camera of the car physics asset that drives the game's cars
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
  //How many modes the camera goes round
  const int cameraModes = 4;

  //The current mode, 0 to cameraModes - 1
  public int cameraMode;

  //Moves on to the next camera mode
  public void ChangeCamera()
  {
    cameraMode = (cameraMode + 1) % cameraModes;
  }
}
