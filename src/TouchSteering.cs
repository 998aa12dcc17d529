/*
 * Turns a finger dragged around an on-screen wheel into steering. Thirty times a second it tracks
 * the touch's angle about the wheel centre and adds each change to angleSum, kept within
 * ±MAX_ROTATION; once the wheel is released, angleSum decays. The result, scaled to -1..1 as
 * normalizedTurn, goes to the vehicle's steeringInput and rotates the wheel about Z.
 */
using System;
using UnityEngine;
[Serializable]
public class TouchSteering : MonoBehaviour {
public Camera  camToUse ;
public DriveScript  vehicleScript ;
float  firstAngle =  0 ;
float  previousAngle =  0 ;
float  angleSum =  0 ;
public float  normalizedTurn =  0.0f ;
public int  MAX_ROTATION  =  360 ;
float  SPRING  =  0.9f ;
Transform  myTransform ;
float  ONE_UPON_MAX_ROTATION ;
public virtual   void  Start (){
		myTransform = transform;
		// The reciprocal is cached here, so changing MAX_ROTATION after Start does not rescale;
		// with 360, a 180-degree sum gives 0.5.
		ONE_UPON_MAX_ROTATION  =  1.0f  /  MAX_ROTATION ;
		InvokeRepeating("RotateWheelIfTouched" , 0.1f  ,  1.0f / 30.0f);
}
public virtual  void  RotateWheelIfTouched (){
		var info = isGameObjectTouched (name);
		if (info.isTouched) {
				var hit = info.hitInfo;
					if (Vector3.Distance(hit.point, myTransform.position) > 0.02f) {
						// A zero firstAngle marks a fresh grab, and that sample only sets the
						// reference angle.
						if (firstAngle == 0) {
								firstAngle = Mathf.Atan2 (hit.point.x - myTransform.position.x, hit.point.y - myTransform.position.y) * Mathf.Rad2Deg;
								previousAngle = (360 + firstAngle) % 360;
						} else {
								float nextAngle = (360 + (Mathf.Atan2 (hit.point.x - myTransform.position.x, hit.point.y - myTransform.position.y) *
									Mathf.Rad2Deg)) % 360;
								// A step over 300 degrees counts as crossing the 0/360 seam:
								// previous 350 and next 10 differ by -340, so angleSum gains
								// 360+10-350 = 20.
								if (Mathf.Abs(nextAngle - previousAngle) <= 300)
									angleSum = angleSum + nextAngle - previousAngle;
								else if (nextAngle - previousAngle >= 0) 
									angleSum = angleSum - (360 - nextAngle + previousAngle);
								else 
									angleSum = angleSum + (360 + nextAngle - previousAngle);
								
								angleSum = Mathf.Clamp (angleSum, -MAX_ROTATION, MAX_ROTATION);
								previousAngle = nextAngle;
							}
					}
					
				}
				else {
					firstAngle = 0;
					previousAngle = 0;
					// While released, angleSum keeps 90% each tick and snaps to zero below one
					// degree.
					angleSum = angleSum * SPRING;
					if (Mathf.Abs (angleSum) < 1)
							angleSum = 0;
				}
		
		normalizedTurn = angleSum * ONE_UPON_MAX_ROTATION;
		vehicleScript.steeringInput =  normalizedTurn;
		myTransform.eulerAngles = new Vector3 (0, 0, -angleSum);
	}
public virtual  TouchInfos isGameObjectTouched (string  objName ){
		foreach (Touch touch in Input.touches) {
				var ray = camToUse.ScreenPointToRay (touch.position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.gameObject.name == objName) {
						return new TouchInfos (true, hit, touch);
					}
						
				}		
		}
		return new TouchInfos (false);
	}
public virtual  bool  checkTouch (Vector2  position ){
		foreach (Touch touch in Input.touches) {
					var ray = camToUse.ScreenPointToRay (position);
					RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
						return true;
				}
					
		}
		return false;
	}
public virtual   void  Main (){
	}
} // class TouchSteering
