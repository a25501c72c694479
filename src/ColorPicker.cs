using UnityEngine;

/// <summary>
/// Picks a body colour for the garage's cars. Car 99 is the career car; a colour applied to a car
/// is saved under keys named after it.
/// </summary>
public class ColorPicker : MonoBehaviour
{
  //Objects - the car bodies
  public GameObject XPlayerCar1;
  public GameObject XPlayerCar2;
  public GameObject XPlayerCar3;
  public GameObject XPlayerCar4;
  public GameObject XCareerCarBody;
  
  //Set by the garage while the body paint panel is open
  public bool XShow;
  
  //Set by the garage's car buttons
  public int XSelectedCarToPaint = 1;
  
  //The picked colour
  public Color XSelectedColor = new Color(1f, 1f, 1f);
  
  //Function - the body of a car
  private GameObject XCarBody(int XCar)
  {
    switch (XCar)
    {
      case 1:
        return XPlayerCar1;
      case 2:
        return XPlayerCar2;
      case 3:
        return XPlayerCar3;
      case 4:
        return XPlayerCar4;
      case 99:
        return XCareerCarBody;
    }
    return null;
  }
  
  //Function - paint a car's body
  private void XPaint(int XCar, Color XColor)
  {
    XCarBody(XCar).GetComponent<Renderer>().material.color = XColor;
  }
  
  //Paint the car with the picked colour and save it
  public void XApplySelectedColor(int XCar)
  {
    XPaint(XCar, XSelectedColor);
    PlayerPrefs.SetFloat("XCar" + XCar + "ColorR", XSelectedColor.r);
    PlayerPrefs.SetFloat("XCar" + XCar + "ColorG", XSelectedColor.g);
    PlayerPrefs.SetFloat("XCar" + XCar + "ColorB", XSelectedColor.b);
  }
  
  //Paint the car with its saved colour again and pick that colour
  public void XApplySavedAndFocusReceiver(int XCar)
  {
    XSelectedColor = new Color(PlayerPrefs.GetFloat("XCar" + XCar + "ColorR"), PlayerPrefs.GetFloat("XCar" + XCar + "ColorG"), PlayerPrefs.GetFloat("XCar" + XCar + "ColorB"));
    XPaint(XCar, XSelectedColor);
  }
  
  //Update is called once per frame
  private void Update()
  {
    //Show the picked colour on the car while the picker is open
    if (XShow)
    {
      XPaint(XSelectedCarToPaint, XSelectedColor);
    }
  }
}
