/*
 * Loads the XGFXOptimizer scene at the start of each test, then checks three things: how the
 * calibration percentage advances, what each of the three choices after calibration stores, and
 * the calibration bar's filler position, colour, texts and increase animation.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class XCalibrationTests : XSceneTest
{
  [Fact]
  public void C1_Calibrate()
  {
    XRun("XGFXOptimizer", "XCalibratingTemp=HIGH");
    XHost.XFind("XCalibrationDone").SetActive(false);
    Assert.Equal(2, XGet<RCC_Camera>("RCC_Camera").cameraMode);
    
    //One percent each 0.8 s
    XRun("frames:80");
    // Eighty frames of 0.1 s make 8 s, which at one percent each 0.8 s gives 10.
    Assert.Equal(10, XGet<XGFXOptimizer>("XGFXOptimizer").XCalibrationPercentage);
    Assert.Equal("10/100", XText("RatioTxt"));
    Assert.False(XOn("XCalibrationDone"));
    Assert.True(XOn("XCalibrationControls"));
    
    // Another 90 s of frames is more than the 72 s the remaining 90 percent need.
    XRun("frames:900");
    Assert.Equal(100, XGet<XGFXOptimizer>("XGFXOptimizer").XCalibrationPercentage);
    Assert.Equal("100%", XText("PercentTxt"));
    Assert.True(XOn("XCalibrationDone"));
    Assert.Equal("HIGH", XText("XCalibratingResult"));
    Assert.False(XOn("XCalibrationControls") || XOn("XMiniMap"));
  }

  [Fact]
  public void C2_Choose()
  {
    string[,] XChoices =
    {
      //Button, XGFXOptimized, XGFXQuality (skipping stores none)
      { "XApplyRecommended", "Optimized", "MEDIUM" },
      { "XSkipButton", "XSkipped", "" },
      { "XGoToManualSettings", "XManual", "XGoToManual" }
    };
    for (int XRow = 0; XRow < XChoices.GetLength(0); XRow++)
    {
      //Each choice from a fresh scene, with nothing stored and no level asked for
      PlayerPrefs.DeleteAll();
      Application.loadedLevelName = null;
      XRun("XGFXOptimizer", "XCalibratingResult=MEDIUM", XChoices[XRow, 0]);
      Assert.Equal(XChoices[XRow, 1], PlayerPrefs.GetString("XGFXOptimized"));
      Assert.Equal(XChoices[XRow, 2], PlayerPrefs.GetString("XGFXQuality"));
      Assert.Equal("XMainScreen", PlayerPrefs.GetString("XGoingToScene"));
      Assert.Equal("XMasterScene", Application.loadedLevelName);
    }
  }

  [Fact]
  public void B1_UIBar()
  {
    XRun("XGFXOptimizer");
    XGet<XGFXOptimizer>("XGFXOptimizer").enabled = false;
    XRun("XCalibratingBar.UpdateValue:90,120", "frames:1");
    // 175 matches the mask's x of 200 less the unfilled quarter of its 100 width, as 90 of 120 is
    // 0.75.
    Assert.Equal(175f, XHost.XFind("Filler").transform.position.x, 3);
    // The bar's red-to-green gradient at 0.75 gives red 1 - 0.75 = 0.25 and green 0.75.
    Assert.Equal(new Color(0.25f, 0.75f, 0f), XGet<Image>("Filler").color);
    Assert.Equal("75%", XText("PercentTxt"));
    Assert.Equal("90/120", XText("RatioTxt"));
    Assert.True(XOn("RatioTxt"));
    
    //The increase started the animation, which ends after its 0.5 s
    Assert.True(XOn("Target"));
    // Six frames of 0.1 s are enough to run out the 0.5 s Duration.
    XRun("frames:6");
    Assert.False(XOn("Target"));
    
    // With one argument, the value is 0.5 itself, where the gradient gives half red and half
    // green.
    XRun("XCalibratingBar.UpdateValue:0.5", "frames:1");
    Assert.Equal(new Color(0.5f, 0.5f, 0f), XGet<Image>("Filler").color);
    Assert.False(XOn("RatioTxt"));
  }

  [Fact]
  public void BarRulesFollowTheValue()
  {
    //A decrease into the rule's range colours the filler and starts no increase animation
    XRun("XGFXOptimizer", "XCalibratingBar.UpdateValue:0.1", "frames:1");
    // 0.1 lies in the criteria rule's 0 to 0.2 range, so its blue replaces the gradient colour.
    Assert.Equal(new Color(0f, 0f, 1f), XGet<Image>("Filler").color);
    Assert.False(XOn("Target"));
  }
}
