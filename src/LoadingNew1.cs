/*
 * Runs the same timed loading sequence as Loading, adding a random hint line and a reset of the
 * time scale. Start sets the first percentage and chains Invoke calls that set it to 21–59, 61–79
 * and 100 before loading LevelToLoad after about 6 seconds. Update turns the current value into
 * the text and the bar's eased x-scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingNew1 : MonoBehaviour {

	/// <summary>
	/// Menu's PlayBtn2Action and ContinueBtnAction set this before loading the "Loading 1" scene.
	/// </summary>
	public static string LevelToLoad=null;
	public GameObject LoadingBar;
	public int RandomNumberForLoading;
	public float LoadingPercentage;
	public Text PercentageNumber;
	public GUITexture TitleInLoading;
	public Text Hint_txt;
	public string[] HintTxtt;

	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;

	// Use this for initialization
	void Start () {

		// Invoke delays run on scaled time, so a time scale of 0 left over from a paused scene
		// would stop the chain and the next level would never load.
		if (Time.timeScale != 1f) 
		{
			Time.timeScale = 1f;
		}

		if (LevelToLoad == null) 
		{
			LevelToLoad = "MenuNew";
		}

		GuiTextureSizer (TitleInLoading, 680f, 356f);
		RandomNumberForLoading = Random.Range (1, 20);
		LoadingPercentage = RandomNumberForLoading / 100f;
		LoadingBar.transform.localScale = Vector3.Lerp (LoadingBar.transform.localScale, new Vector3 (LoadingPercentage, 1f, 1f), Time.deltaTime * 5f);

		PercentageNumber.text = RandomNumberForLoading.ToString ();

		Invoke ("SecondRandomNumber", 1f);

		// The upper bound is excluded, so any index from 0 to Length-1 can be chosen; HintTxtt
		// needs at least one entry.
		Hint_txt.text = HintTxtt [Random.Range (0, HintTxtt.Length)];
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
		// Percent 100 gives a full x-scale of 1.
		LoadingBar.transform.localScale=Vector3.Lerp(LoadingBar.transform.localScale,new Vector3(LoadingPercentage,1f,1f),Time.deltaTime*5f);
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight){
			guitextureName.pixelInset = new Rect (0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
		}
}
