using UnityEngine;

public class lookanimal : MonoBehaviour {

	public GameObject Animal;
	public float ValueToMove;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
 

	}

	void FixedUpdate()
	{
		transform.LookAt(Animal.gameObject.transform.position);
		// In FixedUpdate at 50 Hz, each step moves 0.04 of (1.5, 0, 0.5), which is 3 units/s in x.
		transform.position = Vector3.Lerp(transform.position,new Vector3(transform.position.x +1.5f,transform.position.y, transform.position.z +0.5f), Time.deltaTime*2);
	}
}
