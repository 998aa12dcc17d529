using System;
using UnityEngine;
[Serializable]
public class trailerLoad : MonoBehaviour {
/// <summary>
/// Set by the scene when the trailer is loaded.
/// </summary>
public bool  loadingFinished ;
} // class trailerLoad
