/*
 * Runs a level's opening and its time limit. Start shows the intro camera and animal, hides the
 * player and HUD, starts a one-second counter and schedules a fade at 4 seconds. Two seconds after
 * that, MakeMainCamTrue1 destroys the intro camera, shows the player and HUD, and turns on
 * scene-specific behaviour. Update ends the level once LevelFailCount passes TimeToFailTheLevel
 * while the CanlevelFail pref is 0. With CanAttackFinal it fades in a final attacking animal;
 * without it, it loads the "LevelFail" scene.
 */
using UnityEngine;

public class MakeLevelFail : MonoBehaviour {

	public static bool makingfail=false;
	public float TimeToFailTheLevel;
	public GameObject FirstCamera;
	public GameObject MainCam;
	public GameObject Animal;
	public GUITexture BlackImage;
	public GUITexture ShootTex;
	public GUITexture ZoomTex;
	public GUITexture PauseBtn;

	public GameObject PLayerObj;
	public GameObject JeepObj;
	public Enemy[] AnimalsObj;
	public int LevelFailCount;
	public GameObject FinalAtackAnimal;
	public bool CanAttackFinal;
	public  GameObject[] InGameAnimals;
	public bool TempBool;
	
	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;
	
	// Use this for initialization
	void Start () {

		// Static fields keep their value across scene loads, so it is cleared for each new level.
		makingfail=false;
		FirstCamera.gameObject.GetComponent<Camera>().enabled=true;
		Animal.gameObject.SetActive(true);
		PLayerObj.gameObject.SetActive(false);
		// Passing the reference size itself makes the black image cover the full screen.
		GuiTextureSizer (BlackImage, buildTexPageWidth, buildTexPageHeight);
		BlackImage.enabled=false;
		ShootTex.enabled=false;
		ZoomTex.enabled=false;
		TempBool=true;
		Invoke("MakeMainCamTrue",4f);
		// With a delay of 0 the count is 1 at once and then rises each second. With
		// TimeToFailTheLevel at 30, the count first exceeds it at 31, about 30 seconds in.
		InvokeRepeating("LevelFail",0f,1f);
		if(FinalAtackAnimal)
		{	FinalAtackAnimal.gameObject.SetActive(false);
		}
	}
	
	void LevelFail () {
		LevelFailCount=LevelFailCount+1;
	}
	
	void MakeMainCamTrue () {
		
		BlackImage.enabled=true;
		// The darkening lasts 2 seconds, matching the Invoke delay, so the camera and player swap
		// happens behind the dimmed screen.
		iTween.FadeTo(BlackImage.gameObject,iTween.Hash("alpha",0.7f,"time",2,"easeType",iTween.EaseType.easeInQuart));
		Invoke("MakeMainCamTrue1",2f);
	}
	
	void MakeMainCamTrue1() {
		
		Destroy(FirstCamera);
		Animal.gameObject.SetActive(false);
		PLayerObj.gameObject.SetActive(true);
		

		
		

		iTween.FadeTo(BlackImage.gameObject,iTween.Hash("alpha",0,"time",2f,"easeType",iTween.EaseType.easeOutQuart));
		
		ShootTex.enabled=true;
		ZoomTex.enabled=true;
		PauseBtn.enabled=true;
		if(Application.loadedLevelName=="SafariMode")
		{
			JeepObj.gameObject.GetComponent<AIDriverMotor>().enabled=true;
		}
		
		if(Application.loadedLevelName=="LifeSaver")
		{
			// In "LifeSaver" every listed Enemy is allowed to attack.
			for (int i=0; i<AnimalsObj.Length; i++) {
				AnimalsObj[i].TheAnimalCanattack=true;
				AnimalsObj[i].KillorGetKilledTheme=true;
			}
		}
	
	}

	void TempFun () {
		iTween.FadeTo(BlackImage.gameObject,iTween.Hash("alpha",0,"time",2f,"easeType",iTween.EaseType.easeOutQuart));
		for(int i=0;i<InGameAnimals.Length;i++)
		{
			InGameAnimals[i].gameObject.SetActive(false);
		}
		// makingfail is only raised when a final animal exists.
		if(FinalAtackAnimal)
		{
			makingfail=true;
			FinalAtackAnimal.gameObject.SetActive(true);
		}
	}


	
	// Update is called once per frame
	void Update () {
	// TempBool lets this branch run once; TempFun runs after the 2-second fade has darkened the
	// screen.
	if(LevelFailCount>TimeToFailTheLevel && PlayerPrefs.GetInt("CanlevelFail")==0 && CanAttackFinal && TempBool)	
		{
			Debug.Log("Level Failed Becuse Of the time");
			BlackImage.enabled=true;
			iTween.FadeTo(BlackImage.gameObject,iTween.Hash("alpha",0.7f,"time",2,"easeType",iTween.EaseType.easeInQuart));
			Invoke("TempFun",2f);
			TempBool=false;
		}

		// Without CanAttackFinal this check repeats every frame until the scene load takes effect.
		if(LevelFailCount>TimeToFailTheLevel && PlayerPrefs.GetInt("CanlevelFail")==0 && !CanAttackFinal)	
		{	
			Debug.Log("Level Failed Becuse Of the time");
			Application.LoadLevel("LevelFail");

		}
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight){
			guitextureName.pixelInset = new Rect (0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
		}
}
