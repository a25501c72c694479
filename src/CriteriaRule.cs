using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gives its target (an Image or a Text) RuleColor while the bar's value lies from From to To, and
/// DefaultColor, which the bar sets every frame, otherwise.
/// </summary>
[Serializable]
public class CriteriaRule
{
    public Graphic Target;
    public float From;
    public float To;
    public Color RuleColor;
    [HideInInspector]
    public Color DefaultColor;

    public bool isImage()
    {
        return Target is Image;
    }

    public void Use(float value)
    {
        if (value >= From && value <= To)
        {
            Target.color = RuleColor;
        }
        else
        {
            Target.color = DefaultColor;
        }
    }
}
