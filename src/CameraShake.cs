using UnityEngine;

/// <summary>
/// Shakes the camera for a short time once isShake is set, then puts it back and clears isShake.
/// </summary>
public class CameraShake : MonoBehaviour {
	public static bool isShake;
	public float shakeDuration = 0.5f;
	public float shakeAmount = 0.7f;
	float shakeTime;
	Vector3 originalPos;

	void OnEnable () {
		originalPos = transform.localPosition;
	}

	void Update () {
		if (!isShake)
			return;
		shakeTime += Time.deltaTime;
		if (shakeTime < shakeDuration) {
			transform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
		} else {
			transform.localPosition = originalPos;
			shakeTime = 0f;
			isShake = false;
		}
	}
}
