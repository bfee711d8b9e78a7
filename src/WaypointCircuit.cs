/*
 * Declares FlareType and TriggerType, each a two-member enumeration.
 */
using UnityEngine;

public enum FlareType
{
    Negative,
    Positive,
}

public enum TriggerType
{
    Front,
    Back
}
