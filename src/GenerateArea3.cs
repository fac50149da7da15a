/*
 * When an object named "Stockcar" enters this trigger, it loads the "prefabs/Area2" resource. It
 * places a copy 1280 units beyond GenerateArea2.secNextObject, makes that copy the new
 * AreaManager.Area3 and sets count to 1. The old Area3 is then destroyed.
 */
using UnityEngine;

public class GenerateArea3 : MonoBehaviour
{
	internal GameObject prevObject3;
	public static GameObject nextObject3;
	public static GameObject thirdNextObject;
	internal GameObject destroy;
	public static int count;




	void OnTriggerEnter(Collider col)
	{
		prevObject3 = AreaManager.Area2a;
		// The old Area3 is captured here, before it is replaced, so Destroy removes the old
		// section and not the new copy.
		destroy = AreaManager.Area3;

		if (col.gameObject.name == "Stockcar")
		{
			float tempZ = GenerateArea2.secNextObject.transform.position.z;
			thirdNextObject = Instantiate(Resources.Load("prefabs/Area2"), new Vector3(0, 0, tempZ + 1280), Quaternion.identity) as GameObject;
			count = 1;
			AreaManager.Area3 = thirdNextObject;			
			
			Destroy(destroy);
		}
	}

}
