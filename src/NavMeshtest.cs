using UnityEngine;
using UnityEngine.AI;

public class NavMeshtest : MonoBehaviour
{
	public Vector3 TargetPosition;
	public Vector3 PresentPosition = new Vector3 (0f, 0f, 0f);

	public NavMeshAgent navmesh;
	public float TimeSinceStart;
	public float RandomXValue;
	public float RandomZValue;
	
	// Use this for initialization
	void Start ()
	{
		
	}

	// FixedUpdate is called once per physics step
	void FixedUpdate ()
	{
		// Pushes forward with force 100 every physics step. Needs a Rigidbody on this object.
		GetComponent<Rigidbody> ().AddForce (transform.forward * 100f);
	}
}
