/*
 * Each physics step, turns a wheel mesh to its WheelCollider's rotation and steer angle, then
 * spins it by rpm times 6 degrees per second, since one revolution per minute is 360/60 = 6°/s.
 */
using System;
using UnityEngine;
[Serializable]
public class WheelAlignmentScript : MonoBehaviour {
public virtual  void  FixedUpdate (){
		transform.rotation =  CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,wheelRotation);
		RotationValue += CorrespondingCollider.rpm*6 * Time.deltaTime;

	}
public virtual   void  Main (){
	}
public WheelCollider  CorrespondingCollider ;
float  RotationValue  =  0.0f ;
int  wheelRotation  =  0 ;
} // class WheelAlignmentScript
