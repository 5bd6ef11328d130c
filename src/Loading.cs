/*
 * Shows a timed loading screen, then loads the scene named in the static LevelToLoad, using
 * "MenuNew" when it is null. Start sets a first random percentage and starts a chain of Invoke
 * calls that raise it at 1, 3 and 5 seconds and load the scene at 6 seconds. Update redraws the
 * text and eases the bar's x-scale toward the current value every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {
	
	/// <summary>
	/// Static so another scene can set it before this one loads; Start only fills it when it is
	/// null.
	/// </summary>
	public static string LevelToLoad=null;
	public GameObject LoadingBar;
	public int RandomNumberForLoading;
	public float LoadingPercentage;
	public Text PercentageNumber;
	public GUITexture TitleInLoading;
	
	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;
	
	// Use this for initialization
	void Start () {
		if(LevelToLoad==null)
		{
			LevelToLoad="MenuNew";
		}
		
		GuiTextureSizer(TitleInLoading,680f,356f);
		// The int overload of Random.Range excludes its maximum, so this gives 1 to 19.
		RandomNumberForLoading=Random.Range(1,20);
		LoadingPercentage=RandomNumberForLoading/100f;
		LoadingBar.transform.localScale=Vector3.Lerp(LoadingBar.transform.localScale,new Vector3(LoadingPercentage,1f,1f),Time.deltaTime*5f);
		
		PercentageNumber.fontSize=Screen.width/32;
		PercentageNumber.text=RandomNumberForLoading.ToString();
		
		Invoke ("SecondRandomNumber",1f);
	}
	
	void SecondRandomNumber () {
		RandomNumberForLoading=Random.Range(21,60);
		Invoke ("ThirdRandomNumber",2f);
	}
	
	void ThirdRandomNumber () {
		RandomNumberForLoading=Random.Range(61,80);
		Invoke ("FourthRandomNumber",2f);
	}
	void FourthRandomNumber () {
		RandomNumberForLoading=100;
		Invoke ("LoadTheNextLevel",1f);
	}
	
	void LoadTheNextLevel () {
		Application.LoadLevel(LevelToLoad);
	}
		

	void Update () {
		PercentageNumber.text=RandomNumberForLoading.ToString()+"%";
		LoadingPercentage=RandomNumberForLoading/100f;
		// With a factor of deltaTime*5, at 60 fps the bar closes about a twelfth of the remaining
		// gap each frame.
		LoadingBar.transform.localScale=Vector3.Lerp(LoadingBar.transform.localScale,new Vector3(LoadingPercentage,1f,1f),Time.deltaTime*5f);
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight){
			// Scales from the 1280x800 reference: 680x356 on a 1920x1080 screen gives 1020x480.6.
			guitextureName.pixelInset = new Rect (0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
		}
	

}
