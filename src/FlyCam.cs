/*
 * Flies this object through the waypoints that WaypointCam collects, one at a time. Each frame it
 * turns partway toward the current waypoint and moves along its own forward axis. Once that
 * waypoint is within magnitudeMax, it moves on to the next one and wraps back to the first.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour {

	public float rotateSpeed = 1f;
	public float moveSpeed = 10f;
	public float magnitudeMax = 10f;

	int currentWaypoint = 0;
	
	
	
	void Update () {
		if(WaypointCam.waypoints.Length > 0)	
		{															
			Vector3 relativePos = transform.InverseTransformPoint(WaypointCam.waypoints[currentWaypoint].position);

			Vector3 lookAt = WaypointCam.waypoints[currentWaypoint].position;
				
				
			Quaternion rotation = Quaternion.LookRotation(lookAt - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
			
			
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			transform.position += forward * moveSpeed * Time.deltaTime;
			 
			// The distance is measured in local space, so this object's scale affects it.
			if(relativePos.magnitude < magnitudeMax){
				currentWaypoint++;
				if(currentWaypoint >= WaypointCam.waypoints.Length){
					currentWaypoint = 0;
				}
			}
		}
	}
}
