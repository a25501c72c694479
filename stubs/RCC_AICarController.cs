//Stands in for the AI car controller of the car physics asset that drives the game's cars
using UnityEngine;

public class RCC_AICarController : MonoBehaviour
{
  //The speed that the AI car may reach
  public float maximumSpeed;
}
