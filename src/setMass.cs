/*
 * At start, moves the Rigidbody's centre of mass to the local position of the centerOfMass
 * transform.
 */
using System;
using UnityEngine;
[Serializable]
public class setMass : MonoBehaviour {
public virtual   void  Start (){
		GetComponent<Rigidbody>().centerOfMass=centerOfMass.localPosition;
	}
public virtual   void  Main (){
	}
public Transform  centerOfMass ;
} // class setMass
