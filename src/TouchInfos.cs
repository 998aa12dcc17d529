/*
 * Holds whether a touch hit the target, with the raycast hit and touch that hit it.
 */
using System;
using UnityEngine;
[Serializable]
public class TouchInfos {
public  TouchInfos ( bool  touched  ,   RaycastHit  hit  ,  Touch  touch  ){
		isTouched = touched;
		hitInfo = hit;
		touchInfo = touch;
	}
/// <summary>
/// In the miss case, hitInfo and touchInfo keep their default values.
/// </summary>
public  TouchInfos ( bool  touched  ){
		isTouched = touched;
	}
public bool  isTouched ;
public RaycastHit  hitInfo ;
public Touch  touchInfo ;
} // class TouchInfos
