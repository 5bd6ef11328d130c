using UnityEngine;

public class StoreChecker : MonoBehaviour {

	public ScaleObj[] Panels;
	int RandomPanel;

	void OnEnable(){

		// The integer maximum is exclusive, giving 0 to 4, so Panels needs five entries.
		RandomPanel = Random.Range (0, 5);
		
		Debug.Log (RandomPanel);
		Panels[RandomPanel].enabled =true;

		// The tween starts 0.6 seconds after the panel's ScaleObj is enabled.
		Invoke("afterdelay",0.6f);

	}

	void afterdelay(){

		if(Panels[RandomPanel].gameObject.GetComponent<iTween>())
			
		Panels[RandomPanel].gameObject.GetComponent<iTween>().enabled =true;
	}


	void OnDisable(){
	Debug.Log("disable");

	// As in afterdelay, a panel without an iTween component has no tween to stop.
	if(Panels[RandomPanel].gameObject.GetComponent<iTween>())
	Panels[RandomPanel].gameObject.GetComponent<iTween>().enabled =false;
	Panels[RandomPanel].enabled =false;

	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
