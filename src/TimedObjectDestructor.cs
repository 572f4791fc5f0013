/*
 * Destroys its own game object timeOut seconds after Awake via Invoke, which counts scaled time.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour {
 // Public properties
 public float timeOut = 1.0f;
 public bool detachChildren = false;

 // Internal
 public void Awake() 	{  Invoke("DestroyNow", timeOut);	}
  public void DestroyNow() {
   // Unparenting first lets the children outlive this object.
   if (detachChildren) 	{  transform.DetachChildren();	}
   DestroyObject(gameObject);
   }
}
