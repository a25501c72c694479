//Stands in for the garage's orbit camera asset, which circles its target
using UnityEngine;

public class OrbitCamera : MonoBehaviour
{
  //What the camera circles
  public Transform target;
}
