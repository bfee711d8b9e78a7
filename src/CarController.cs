/*
 * Declares enumerations for which wheels are driven and speed units.
 */
using UnityEngine;

public enum CarDriveType
{
    FrontWheelDrive,
    RearWheelDrive,
    FourWheelDrive
}

public enum SpeedType
{
    MPH,
    KPH
}
