using UnityEngine;

public class TrafficGenerator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void FixedUpdate () {
	}

}
