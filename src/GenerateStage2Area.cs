using UnityEngine;

public class GenerateStage2Area : MonoBehaviour
{
	public static GameObject prevObject;
	internal static GameObject nextObject;
	//Use the same variables to often provide instantiate the next platform just ahead of the player
	void OnTriggerEnter(Collider col)
	{
		prevObject = AreaManager.currObject;

		if (col.gameObject.name == "jeep")
		{
			float tempZ = AreaManager.currObject.transform.position.z;
			// Spawns a new section 1280 units past the current one and makes it current.
			nextObject = Instantiate(Resources.Load("prefabs/Stage2"), new Vector3(0, 0, tempZ + 1280), Quaternion.identity) as GameObject;
			AreaManager.currObject = nextObject;
			// The passed section is destroyed after 25 seconds, leaving time for the player to
			// clear it.
			Destroy(prevObject, 25);
		}
	}
}
