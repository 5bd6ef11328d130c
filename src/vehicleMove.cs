using UnityEngine;

public class vehicleMove : MonoBehaviour {

	public float MoveSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Drifts 0.8*MoveSpeed units/s along z. Lerp clamps, so the most per frame is 0.8.
		transform.position = Vector3.Lerp(transform.position,new Vector3(transform.position.x,transform.position.y, transform.position.z +0.8f), Time.deltaTime * MoveSpeed);
	}
}
