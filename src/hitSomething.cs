/*
 * Reports failure to the GUI controller on every collision except one with an object tagged noHit.
 */
using System;
using UnityEngine;
[Serializable]
public class hitSomething : MonoBehaviour {
public virtual  void  OnCollisionEnter ( Collision collision  ){
		if(collision.gameObject.tag=="noHit")return;
		guiController.fireFailed();
	}
public virtual   void  Main (){
	}
public controlScript  guiController ;
} // class hitSomething
