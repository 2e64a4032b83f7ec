/*
 * Scales tag1 to tag5 up once, when the GameManager flags and the saved levelCondiotions value
 * allow it, then shrinks them after four seconds.
 */
using UnityEngine;

public class tagScrript : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (GameManager.Instance.firsttimetag && GameManager.Instance.showtag && PlayerPrefs.GetInt ("levelCondiotions")==1) {

						for (int i = 1; i <=5; i++) {
								iTween.ScaleTo (GameObject.Find ("tag" + i), iTween.Hash (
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
			// Cleared so that the per-frame check starts the grow tweens only once.
			GameManager.Instance.firsttimetag=false;

				}

		}

		/// <summary>
		/// Called by name once per finished grow tween, so five times in all.
		/// </summary>
		void hidetags ()
		{
				for (int i = 1; i <=5; i++) {
						iTween.ScaleTo (GameObject.Find ("tag" + i), iTween.Hash (
			"x", 0f,
			"y", 0f,
			"z", 0f,
			"time", 1f,
			"delay", 4f,
			"easetype", iTween.EaseType.linear
			));
				}
		}
}
