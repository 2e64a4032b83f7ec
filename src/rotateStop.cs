using UnityEngine;

public class rotateStop : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				// Rotates Stop 3D to y 1080, three full turns, at speed 100, repeating as a loop.
				iTween.RotateTo (GameObject.Find ("Stop 3D"), iTween.Hash (
			"y", 1080f,
			"loopType", iTween.LoopType.loop,
						"speed", 100f,
			"easeType", iTween.EaseType.linear
			));
		}
	
		// Update is called once per frame
		void Update ()
		{

		}

}
