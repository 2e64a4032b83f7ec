using UnityEngine;

public class pointArrow : MonoBehaviour {

	// Use this for initialization
	void Start () {
				// Starts a ping-pong tween on arrowPoint, moving its local y to 11 and back every
				// 0.8 seconds.
				iTween.MoveTo (GameObject.Find ("arrowPoint"), iTween.Hash (
						"y", 11f,
						"time", 0.8f,
						"islocal", true,
						"loopType", iTween.LoopType.pingPong,
						"easetype", iTween.EaseType.linear
				));
	}
	
	// Update is called once per frame
	void Update () {

	}

}
