/*
 * When doneLoading is called, stops and hides the excavator's sand particles, hides the sand plane
 * in the bucket, and plays the excavator's bucketClose animation.
 */
using System;
using UnityEngine;
[Serializable]
public class handleAnimsT : MonoBehaviour {
public virtual  void  doneLoading (){
		sandParticleExcT.GetComponent<ParticleEmitter>().emit = false;
		sandParticleExcT.SetActive(false);
		bucketSandPlane.SetActive(false);
		excavatorAnimHolder.GetComponent<Animation>().Play("bucketClose");
	}
public virtual   void  Main (){
	}
public GameObject  excavatorAnimHolder ;
public GameObject  sandParticleExcT ;
public GameObject  bucketSandPlane ;
} // class handleAnimsT
