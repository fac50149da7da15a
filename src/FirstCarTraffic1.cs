/*
 * Keeps static traffic references, and TrafficGen records a z 20 units ahead of
 * CarController2.JeepPos whenever CarPos lies behind the jeep.
 */
using UnityEngine;

public class FirstCarTraffic1 : MonoBehaviour
{
	public static float CarPos;
	public static GameObject FirstObj;
	public static GameObject Traffic1;
	float firstPos;
	float secPos;
	static GameObject received;
	void FixedUpdate()
	{
		
	}

	void TrafficGen()
	{
		if(CarPos < CarController2.JeepPos)
        {
			firstPos = CarController2.JeepPos +20f;

		}
	}
}
