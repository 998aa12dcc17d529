using System;
using UnityEngine;
[Serializable]
public class TouchInfos {
public  TouchInfos ( bool  b  ,   RaycastHit  h  ,  Touch  t  ){
		isTouched = b;
		hitInfo = h;
		touchInfo = t;
	}
public  TouchInfos ( bool  b  ){
		isTouched = b;
	}
public bool  isTouched ;
public RaycastHit  hitInfo ;
public Touch  touchInfo ;
} // class TouchInfos
