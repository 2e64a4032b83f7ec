/*
 * ShowDest grows destPoint to full size over one second after a half-second delay, then shrinks it
 * back to zero.
 */
using UnityEngine;

public class showDest : MonoBehaviour
{
	
		// Use this for initialization
		void Start ()
		{
		
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public void ShowDest ()
		{
				iTween.ScaleTo (GameObject.Find ("destPoint"), iTween.Hash (
			"x", 1f,
			"y", 1f,
			"z", 1f,
			"time", 1f,
			"delay", .5f,
			"easetype", iTween.EaseType.linear,
			"oncomplete", "hidetags",
			"oncompletetarget", gameObject
			));
	
		
		}

		/// <summary>
		/// iTween calls this by name when the grow tween ends, so renaming it stops the shrink; it
		/// waits four seconds, then shrinks over one second.
		/// </summary>
		void hidetags ()
		{
				iTween.ScaleTo (GameObject.Find ("destPoint"), iTween.Hash (
			"x", 0f,
			"y", 0f,
			"z", 0f,
			"time", 1f,
			"delay", 4f,
			"easetype", iTween.EaseType.linear
				
				));
	
		}

	
}
