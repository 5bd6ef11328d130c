/*
 * Collects the Transforms of this object and its children, its own included, into a static array
 * that FlyCam reads. In the editor it also draws gizmo spheres at each one.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour {
	public static Transform[] waypoints;
	
	public Color WaypointsColor = new Color(1, 0, 0, 1);
	public bool draw = true;
	
	void Awake(){
		waypoints = gameObject.GetComponentsInChildren<Transform>();
	}

	void OnDrawGizmos(){
		if(draw)
		{
		waypoints = gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform t in waypoints)
		{
			Gizmos.color = WaypointsColor;
			Gizmos.DrawSphere(t.position, 1.0f);
			Gizmos.color = WaypointsColor;
			Gizmos.DrawWireSphere(t.position, 6.0f);
		}
		}
}
}
