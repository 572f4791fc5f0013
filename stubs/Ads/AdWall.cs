// Stand-in for the ad service's component (outside code, not rebuilt here): it takes showWall, the
// full-screen "wall" ad, shows no ad and writes one line that the wall would be shown.
using UnityEngine;

public class AdWall : MonoBehaviour
{
	public void showWall() { Debug.Log("ad wall would be shown here (ad service stand-in)"); }
}
