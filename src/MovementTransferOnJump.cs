using System;
using UnityEngine;
[Serializable]
public enum MovementTransferOnJump{
	None ,
	InitTransfer ,
	PermaTransfer ,
	PermaLocked ,
}
