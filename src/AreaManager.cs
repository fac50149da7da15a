using UnityEngine;

/// <summary>
/// Holds the road sections and traffic groups of the stage for the road and traffic scripts.
/// </summary>
public class AreaManager : MonoBehaviour {
	public static GameObject currObject, currObject2, Traffic, Traffic2, Area2a, Area3;
	public GameObject Section, Section2, TrafficGroup, TrafficGroup2;

	void Awake () {
		currObject = Section;
		currObject2 = Section2;
		Traffic = TrafficGroup;
		Traffic2 = TrafficGroup2;
	}
}
