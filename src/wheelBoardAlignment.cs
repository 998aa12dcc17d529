/*
 * Each physics step, matches this mesh to its WheelCollider's rotation and steer angle;
 * RotationValue never changes here, so the mesh steers without spinning.
 */
using System;
using UnityEngine;
[Serializable]
public class wheelBoardAlignment : MonoBehaviour {
public virtual  void  FixedUpdate (){
		transform.rotation =  CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,wheelRotation);
	}
public virtual   void  Main (){
	}
public WheelCollider  CorrespondingCollider ;
float  RotationValue  =  0.0f ;
int  wheelRotation  =  0 ;
} // class wheelBoardAlignment
