using UnityEngine;

public class NewCollisionFail : MonoBehaviour
{
	public GUITexture BloodImage;
	public bool TempBool;
	
	public GameObject ButtonsObj;

	// Use this for initialization
	private float buildTexPageWidth = 1280; // the width of the images you set up in your build texture page
	private float buildTexPageHeight = 800; // the height of the images you set up in your build texture page
	void Start ()
	{
		
		// TempBool lets a hit act once only, so later touches during the wait neither restart the
		// fade nor queue another load.
		TempBool = true;
	
			BloodImage.enabled = false;
		
		
		// A texture the size of the 1280 by 800 layout gives factor 1, so the overlay fills the
		// screen.
		GuiTextureSizer (BloodImage, buildTexPageWidth, buildTexPageHeight);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	
	void OnTriggerEnter (Collider Coll)
	{
		if (Coll.gameObject.tag == "Enemy" || Coll.gameObject.tag == "Head") {
			// Hits count only while "CanlevelFail" is 0, which includes an unset key.
			if (PlayerPrefs.GetInt ("CanlevelFail") == 0) {
				if (TempBool) {
					Debug.Log ("Collision Detected");
					
					if(ButtonsObj)
					{
						ButtonsObj.gameObject.SetActive(false);	
					}
					BloodImage.enabled = true;
					iTween.FadeTo (BloodImage.gameObject, iTween.Hash ("alpha", 0.7f, "time", 1, "easeType", iTween.EaseType.easeInQuart));
					TempBool = false;
					// The 2.5 s delay lets the 1 s fade finish before the fail scene loads.
					Invoke ("MakeLevelFail", 2.5f);
				}
			}
			
		} 
	}
	void MakeLevelFail ()
	{
		Application.LoadLevel ("LevelFail");
		
	
	}
	
	
		private void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect (0, 0, 
			                           Screen.width * (textureWidth / buildTexPageWidth), //resize width dynamically 
			                           Screen.height * (textureHeight / buildTexPageHeight)//resize height dynamically 
			                           );
	}
}
