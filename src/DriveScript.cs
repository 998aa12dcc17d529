using System;
using UnityEngine;
[Serializable]
public class DriveScript : MonoBehaviour {
/// <summary>
/// Steering from -1 to 1, set by TouchSteering on every tick.
/// </summary>
public float  steeringInput ;
} // class DriveScript
