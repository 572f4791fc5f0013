using UnityEngine;

[System.Serializable]
public class splash : MonoBehaviour {
    public void Start () 		{     Application.LoadLevel("mainmenu");    }////////////// first;
	public void Update () {    }////////////// end update;
}///////// end mono class;
