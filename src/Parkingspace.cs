/*
 * Counts the ParkingTrigger colliders inside this space. When the count reaches four while the
 * trailer reports loading finished, it tells the GUI controller the level is done.
 */
using System;
using UnityEngine;
[Serializable]
public class Parkingspace : MonoBehaviour {
int  parkingTriggerCount ;
public virtual   void  OnTriggerEnter ( Collider coll  ){
		if(coll.tag=="ParkingTrigger"){
			parkingTriggerCount++;
			
			// Checked only on the step up to exactly four, so loading that finishes after all four
			// are inside is not re-checked.
			if(parkingTriggerCount==4&&loadCheck.loadingFinished)
			controllerGui.fireDone();
	}
	}
public virtual  void  OnTriggerExit ( Collider coll ){
		if(coll.tag=="ParkingTrigger")
				parkingTriggerCount--;
	}
public virtual   void  Main (){
	}
public string  nextLevelName ;
public controlScript  controllerGui ;
public trailerLoad  loadCheck ;
} // class Parkingspace
