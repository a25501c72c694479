/*
 * Drives an animated fill bar, for health or any 0–1 value, that eases its shown Value toward a
 * target NewValue over frames. Callers set the target through either UpdateValue overload, which
 * also raises StartAnimate. Each Update then classifies the change as an increase, decrease or
 * none, and slides the Filler between two end points taken from the Mask. It also recolours the
 * filler and texts from gradients, feeds the shown value to every CriteriaRule, and triggers any
 * UpdateAnimationRule whose category matches the change. StartAnimate lasts for one Update only.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIBarScript : MonoBehaviour
{
    public enum FillStyles { horizontal, vertical }
    public enum Categories { increase, decrease, NA }

    private GameObject Filler;
    private GameObject Mask;
    private GameObject PercentTxt;
    private GameObject RatioTxt;
  
    public FillStyles FillStyle;

    /// <summary>
    /// Filler positions for an empty (Mask0) and a full (Mask1) bar; the values set in Awake are
    /// recomputed from the Mask each Update.
    /// </summary>
    private Vector3 Mask0;
    private Vector3 Mask1;

    public float MaskOffset;
    public Gradient HPColor;
    public Gradient TextColor;

    private float Value = 0.5f;
    public float NewValue = 0.5f;
    public float Speed = 10.0f;
    public bool DisplayPercentTxt;
    public bool DisplayRatioTxt = false;
    [HideInInspector]
    public Categories UpdateCategory = Categories.decrease;
    [HideInInspector]
    public bool StartAnimate = false;

    public List<CriteriaRule> CriteriaRules = new List<CriteriaRule>();
    public List<UpdateAnimationRule> UpdateAnimationRules = new List<UpdateAnimationRule>();

    void Awake()
    {
        // Requires children named Mask (holding Filler), PercentTxt and RatioTxt.
        Mask = gameObject.transform.FindChild("Mask").gameObject;
        Filler = Mask.transform.FindChild("Filler").gameObject;
        PercentTxt = gameObject.transform.FindChild("PercentTxt").gameObject;
        RatioTxt = gameObject.transform.FindChild("RatioTxt").gameObject;

        RectTransform FillerRect = Filler.transform as RectTransform; 
        Mask0 = new Vector3(FillerRect.position.x, FillerRect.position.y, FillerRect.position.z);
        if (FillStyle == FillStyles.horizontal)
        {          
            Mask1 = new Vector3(FillerRect.position.x + FillerRect.rect.width, FillerRect.position.y, FillerRect.position.z);
        }
        else
        {
            Mask1 = new Vector3(FillerRect.position.x, FillerRect.position.y + FillerRect.rect.height, FillerRect.position.z);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Compares at two decimals, so 0.503 against 0.5 counts as no change (NA).
        if (Mathf.Round(Value * 100) / 100 == Mathf.Round(NewValue * 100) / 100)
        {
            UpdateCategory = Categories.NA;
        }
        else if (Value > NewValue)
        {
            UpdateCategory = Categories.decrease;
        }
        else if (Value < NewValue)
        {
            UpdateCategory = Categories.increase;
        }



        RectTransform MaskRect = Mask.transform as RectTransform;
        if (FillStyle == FillStyles.horizontal)
        {
            // Full position is the mask's own position; empty is one mask width or height back,
            // shifted by MaskOffset. Example: mask x 300, width 200, offset 10 gives Mask0 x 110,
            // Mask1 x 300, so Value 0.5 puts the filler at x 205.
            Mask1 = new Vector3(MaskRect.position.x, MaskRect.position.y, MaskRect.position.z);
            Mask0 = new Vector3(MaskRect.position.x - MaskRect.rect.width + MaskOffset, MaskRect.position.y, MaskRect.position.z);
        }
        else
        {
            Mask1 = new Vector3(MaskRect.position.x, MaskRect.position.y, MaskRect.position.z);
            Mask0 = new Vector3(MaskRect.position.x, MaskRect.position.y - MaskRect.rect.height + MaskOffset, MaskRect.position.z);       
        }

        // Closes a fraction Speed*deltaTime of the remaining gap each frame, e.g. 10 × 0.016
        // closes 16%, giving an ease-out that slows near the target.
        Value = Mathf.Lerp(Value, NewValue, Speed * Time.deltaTime);
        Value = Mathf.Clamp(Value, 0, 1);
        
        RectTransform FillerRect = Filler.transform as RectTransform;
        FillerRect.position = Vector3.Lerp(Mask0, Mask1, Value);
        Filler.GetComponent<Image>().color = HPColor.Evaluate(Value);
        PercentTxt.GetComponent<Text>().color = TextColor.Evaluate(Value);
        RatioTxt.GetComponent<Text>().color = TextColor.Evaluate(Value);

        foreach (CriteriaRule Rule in CriteriaRules)
        {
            if(Rule.isImage())
            {
                Rule.DefaultColor = HPColor.Evaluate(Value);
            }
            else
            {
                Rule.DefaultColor = TextColor.Evaluate(Value);
            }

            // Rules get the value rounded to two decimals, after their default colour is set from
            // the matching gradient.
            Rule.Use(Mathf.Round(Value * 100) / 100);
        }

        foreach (UpdateAnimationRule Rule in UpdateAnimationRules)
        {   
            // Matches by enum name, so a rule's Category must be named increase, decrease or NA to
            // fire.
            if(StartAnimate && Rule.Category.ToString() == UpdateCategory.ToString())
            {
                Rule.StartAnimation = true;
            }
            Rule.Use();
        }

        // Cleared here so a rule only starts on the first frame after an UpdateValue call.
        StartAnimate = false;

        PercentTxt.SetActive(DisplayPercentTxt);
        RatioTxt.SetActive(DisplayRatioTxt);

        PercentTxt.GetComponent<Text>().text = Mathf.Round(Value * 100).ToString() + "%";
    }

    public void UpdateValue(int HP, int MaxHP)
    {
        RatioTxt.GetComponent<Text>().text = HP.ToString() + "/" + MaxHP.ToString();

        // Example: HP 30, MaxHP 120 gives 0.25.
        NewValue = (float)HP / MaxHP;
        StartAnimate = true;
    }
    public void UpdateValue(float Percent)
    {
        // A bare percentage has no ratio to show, so the ratio text gets hidden.
        DisplayRatioTxt = false;

        NewValue = Percent;
        StartAnimate = true;
    }
}
