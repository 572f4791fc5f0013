using UnityEngine;

[System.Serializable]
	public class tounament_set : MonoBehaviour {
    public void Start () {
    }////////////// first;
	public void Update () {
    }////////////// end update;
}/////////////////////// end class/////
