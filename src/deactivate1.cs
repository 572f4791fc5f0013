/*
 * Declares a component whose Start and Update are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class deactivate1 : MonoBehaviour {
public virtual void Start () {
	
}
public virtual void Update() {
}
}
