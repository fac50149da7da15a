/*
 * When an object named "jeep" enters this trigger while StageLevels.count is between 0 and 30,
 * AreaManager.currObject2 is moved 1280 units beyond currObject and switched on. GenerateArea2
 * moves currObject the same way, so the two sections take turns ahead of the jeep.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GenerateArea : MonoBehaviour
{
	public static GameObject prevObject;
	internal static GameObject nextObject;
	void OnTriggerEnter(Collider col)
	{
		// Runs on every trigger entry, jeep or not.
		prevObject = AreaManager.currObject;

		if (col.gameObject.name == "jeep" && StageLevels.count >= 0 && StageLevels.count <= 10)
		{
			float tempZ = AreaManager.currObject.transform.position.z;
			// The three count branches do the same thing: currObject at z 2560 puts currObject2 at
			// (0, 0, 3840). Counts outside 0 to 30 move nothing.
			AreaManager.currObject2.transform.position = new Vector3(0, 0, tempZ + 1280);
			AreaManager.currObject2.SetActive(true);


		}

		else if(col.gameObject.name == "jeep" && StageLevels.count >= 11 && StageLevels.count <= 20)
		{

			float tempZ = AreaManager.currObject.transform.position.z;
			AreaManager.currObject2.transform.position = new Vector3(0, 0, tempZ + 1280);
			AreaManager.currObject2.SetActive(true);
		}

		else if (col.gameObject.name == "jeep" && StageLevels.count >= 21 && StageLevels.count <= 30)
		{
			float tempZ = AreaManager.currObject.transform.position.z;
			AreaManager.currObject2.transform.position = new Vector3(0, 0, tempZ + 1280);
			AreaManager.currObject2.SetActive(true);
		}
	}
}
