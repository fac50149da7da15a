/*
 * Moves this object forward along its local z at 75 units per second until
 * CarController2.isCollide is set, and copies its z position into the static Traf.
 */
using UnityEngine;

public class TrafficRules : MonoBehaviour {

	public static float Traf;
	Vector3 list;
	float Distance;
	float pos;
	Transform[] myList = new Transform[11];
	Transform[] children = new Transform[11];

	void FixedUpdate(){
		Traf = transform.position.z;
		if(!CarController2.isCollide){
			transform.Translate(0,0,75*Time.deltaTime);
		}
	}

}
