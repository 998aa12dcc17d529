/*
 * Holds two outcome flags: fireDone sets done, fireFailed sets failed, and nothing here resets
 * them.
 */
using System;
using UnityEngine;
[Serializable]
public class controlScript : MonoBehaviour {
public virtual  void  fireDone (){
		done = true;
	}
public virtual  void  fireFailed (){
		failed = true;
	}
public bool  done ;
public bool  failed ;
} // class controlScript
