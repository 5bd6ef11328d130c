using UnityEngine;

public class StoreChecker : MonoBehaviour {

	public ScaleObj[] Panels;
	int RandomANum;

	void OnEnable(){

		// The integer maximum is exclusive, giving 0 to 4, so Panels needs five entries.
		RandomANum = Random.Range (0, 5);
		
		Debug.Log (RandomANum);
		Panels[RandomANum].enabled =true;

		// The tween starts 0.6 seconds after the panel's ScaleObj is enabled.
		Invoke("afterdelay",0.6f);

	}

	void afterdelay(){

		if(Panels[RandomANum].gameObject.GetComponent<iTween>())
			
		Panels[RandomANum].gameObject.GetComponent<iTween>().enabled =true;
	}


	void OnDisable(){
	Debug.Log("disable");

	// As in afterdelay, a panel without an iTween component has no tween to stop.
	if(Panels[RandomANum].gameObject.GetComponent<iTween>())
	Panels[RandomANum].gameObject.GetComponent<iTween>().enabled =false;
	Panels[RandomANum].enabled =false;

	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
