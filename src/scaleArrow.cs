using UnityEngine;

public class scaleArrow : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
	
				// Pings this object's x and y scale to 0.025 and back every half second with
				// elastic easing.
				iTween.ScaleTo (gameObject, iTween.Hash (
			"x", .025f,
			"y", .025f,
			"time", .5f,
			"easetype", iTween.EaseType.easeOutElastic,
			"loopType", iTween.LoopType.pingPong
			));
	
		
		}
	
		// Update is called once per frame
		void Update ()
		{
	
	
	
		}
}
