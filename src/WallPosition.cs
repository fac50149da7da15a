/*
 * Copies this object's z position into the static startWall every frame, where any script can read
 * it.
 */
using UnityEngine;

public class WallPosition : MonoBehaviour {

	public static double startWall;
	void Update () {

		startWall = transform.position.z;
	}
}
