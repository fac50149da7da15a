/*
 * When an object named "jeep" enters this trigger while StageLevels.count is between 0 and 30,
 * AreaManager.currObject is moved 1280 units beyond currObject2. It is only moved, not switched
 * on. With GenerateArea, this keeps the two sections alternating ahead of the jeep.
 */
using UnityEngine;

public class GenerateArea2 : MonoBehaviour
{
	public static GameObject prevObject2;
	public static GameObject nextObject2;
	internal static GameObject secNextObject;
	internal static GameObject destroy;
int num = GenerateArea3.count;
	internal float posZ1,posZ2;
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "jeep" && StageLevels.count >= 0 && StageLevels.count <= 10)
		{
			posZ1 = AreaManager.currObject2.transform.position.z;
			// For example, currObject2 at z 3840 puts currObject at (0, 0, 5120). The other two
			// branches compute the same thing.
			AreaManager.currObject.transform.position = new Vector3(0, 0, posZ1 + 1280);
		}

		else if (col.gameObject.name == "jeep" && StageLevels.count >= 11 && StageLevels.count <= 20)
		{
			posZ2 = AreaManager.currObject2.transform.position.z;//Position of last crossed object 
			AreaManager.currObject.transform.position = new Vector3(0, 0, posZ2 + 1280);
		}

		else if (col.gameObject.name == "jeep" && StageLevels.count >= 21 && StageLevels.count <= 30)
		{
			float tempZ = AreaManager.currObject2.transform.position.z;
			AreaManager.currObject.transform.position = new Vector3(0, 0, tempZ + 1280);
		}
	}

}
