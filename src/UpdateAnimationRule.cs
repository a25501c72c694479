using System;
using UnityEngine;

/// <summary>
/// Shows its target for Duration seconds when the bar starts it, the bar having moved in the
/// rule's category.
/// </summary>
[Serializable]
public class UpdateAnimationRule
{
    public enum Categories { increase, decrease }

    public Categories Category;
    public GameObject Target;
    public float Duration = 1.0f;
    [HideInInspector]
    public bool StartAnimation = false;

    private float TimeLeft;

    // Called every frame by the bar.
    public void Use()
    {
        if (StartAnimation)
        {
            StartAnimation = false;
            TimeLeft = Duration;
            Target.SetActive(true);
        }
        else if (TimeLeft > 0)
        {
            TimeLeft -= Time.deltaTime;
            if (TimeLeft <= 0)
            {
                Target.SetActive(false);
            }
        }
    }
}
