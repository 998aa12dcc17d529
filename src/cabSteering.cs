/*
 * Turns this object about local Y from its starting rotation by normalizedTurn times 360, so full
 * lock of ±1 is one whole revolution.
 */
using System;
using UnityEngine;
[Serializable]
public class cabSteering : MonoBehaviour {
private Quaternion  origRotation ;
public virtual   void  Start (){
		origRotation = transform.localRotation;
	}
public virtual   void  Update (){
		transform.localRotation = origRotation * Quaternion.Euler(0, wheelDegree.normalizedTurn*360, 0);
	}
public virtual   void  Main (){
	}
public TouchSteering  wheelDegree ;
} // class cabSteering
