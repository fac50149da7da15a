/*
 * Tilts this object around z to follow the device's sideways tilt, updating once every physics
 * step.
 */
using UnityEngine;
using UnityEngine.UI;
public class SteeringControl : MonoBehaviour {
	Transform abc;
	public Text Tilt;
	float x,y,z,zz;
	Vector3 str;
	Vector3 rot = Vector3.zero;
	public float smooth = 200.0f;
	public float tiltAngle = 30.0f;
	void start(){
		x = transform.eulerAngles.x;
		y = transform.eulerAngles.y;
		z = transform.eulerAngles.z;
	}
	void FixedUpdate(){
        rotation();
	}
	void Clamp(){
		float min = -30f;
		float max = 30f;

		Mathf.Clamp (transform.rotation.z, min, max);
		}
		void rotation(){
		Vector3	str = CarController2.steering;
		rot.z = -str.z * 250;
        // An acceleration.x of 0.05 gives acc 25 and a target of -25 degrees, while 0.2 gives 100,
        // which is clamped to -60. With smooth at 200 and a 0.02 s step, Slerp's t is 4, which
        // Slerp clamps to 1, so the object snaps to the target.
        float acc = (Input.acceleration.x) * 500f;
        Quaternion RotateZ = Quaternion.Euler(0,0,Mathf.Clamp(-acc,-60,60));
        transform.rotation = Quaternion.Slerp(transform.rotation,RotateZ,Time.deltaTime * smooth);
    }
}
