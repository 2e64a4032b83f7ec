/*
 * When an object named Colliders enters this trigger, car14 and car15 slide along their local x
 * axis to fixed positions.
 */
using UnityEngine;

public class pathcollider7 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other){
		if( other.gameObject.name == "Colliders"){
			print("su ja");
			// Both moves wait half a second before starting, and linear easing keeps their speed
			// constant; car15 takes three seconds instead of two.
			iTween.MoveTo(GameObject.Find("car14"), iTween.Hash("x", 208.6f, "time",2f, "delay", .5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo( GameObject.Find("car15"),iTween.Hash("x", 313.8f, "time", 3f, "delay", .5f,"islocal",true,"easetype",iTween.EaseType.linear));
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
