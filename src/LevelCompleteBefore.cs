/*
 * Shows the level-complete popup. It sizes the popup, bottom frame and continue button against a
 * 1280x800 layout, slides the popup and button into place, and fills two text lines with a
 * message. The text is revealed just before the slide ends, and clicking the continue button loads
 * the LevelComplete scene. The message depends on IntroLevelIsDone: after the intro, a random
 * message is picked and the level-selection flag is set.
 */
using UnityEngine;

public class LevelCompleteBefore : MonoBehaviour {

	//New Variables
	public GUITexture Popup;
	public GUITexture ContinueBtn;
	public GUIText PopupText;
	public GUIText PopUpText1;
	public int RandomNumberForText;
	public GUITexture BottomFrame;
	/// <summary>
	/// Reference layout size used to scale every texture by its ratio. For example, 1216 wide on a
	/// 1920-pixel screen gives 1920*0.95 = 1824 pixels.
	/// </summary>
	private float buildTexPageWidth=1280;
	private float buildTexPageHeight=800;

	// Use this for initialization
	void Start () {
		//Disabling all the Text
		PopupText.enabled=false;
		PopUpText1.enabled=false;
		//Sizing All GUITexture
		GuiTextureSizer(Popup,1216,688);
		GuiTextureSizer(BottomFrame,buildTexPageWidth,77);
		GuiTextureSizer(ContinueBtn,280,84);
		//Movitng All GUITexture
		iTween.MoveTo(Popup.gameObject,iTween.Hash("x",0,"y",0,"time",1.25f,"easeType",iTween.EaseType.easeInExpo));
		iTween.MoveTo(ContinueBtn.gameObject,iTween.Hash("x",0.73,"y",0.04,"time",1.25f,"easeType",iTween.EaseType.easeInExpo));
		// The text appears at 1.1 s, just before the 1.25 s slide finishes, and ShowAd follows
		// 0.45 s after that.
		Invoke("MakePopUpTextTrue",1.1f);
		if(PlayerPrefs.GetInt("IntroLevelIsDone")==0){
			PopupText.transform.position=new Vector3(0.4f,0.42f,1.0f);
			PopupText.text="Keep up! Let us get back to hunting. ";
			// Integer division: a 1920-wide screen gives a font size of 36 here and 1920/44 = 43
			// for the heading.
			PopupText.fontSize=Screen.width/52;
			PopUpText1.transform.position=new Vector3(0.4f,0.47f,1.0f);
			PopUpText1.text="Excellent Job!";
			PopUpText1.fontSize=Screen.width/44;
		}
		else{PlayerPrefs.SetInt("FirstTimeCameToLevelSelection",1);
			// With int bounds the upper 5 is excluded, so values run 0-4. Values 0 and 4 give the
			// same text, as do 1 and 3, so "Great Job!" and "Bravo!" each show two times in five.
			RandomNumberForText=Random.Range(0,5);
			if(RandomNumberForText==0){
				PopupText.transform.position=new Vector3(0.4f,0.42f,1.0f);
				PopupText.text="It’s time to take down another target.";
				PopupText.fontSize=Screen.width/52;
				PopUpText1.transform.position=new Vector3(0.4f,0.47f,1.0f);
				PopUpText1.text="Great Job!";
				PopUpText1.fontSize=Screen.width/44;
			}
			if(RandomNumberForText==1){
				PopupText.transform.position=new Vector3(0.4f,0.42f,1.0f);
				PopupText.text="Not bad at all. You'll find the next\ntarget ahead, keep a close eye.";
				PopupText.fontSize=Screen.width/52;
				PopUpText1.transform.position=new Vector3(0.4f,0.47f,1.0f);
				PopUpText1.text="Bravo!";
				PopUpText1.fontSize=Screen.width/44;
			}
			if(RandomNumberForText==2){
				PopupText.transform.position=new Vector3(0.4f,0.42f,1.0f);
				PopupText.text="This is what we needed. We got some\nmore killer jobs, if you're up for it.";
				PopupText.fontSize=Screen.width/52;
				PopUpText1.transform.position=new Vector3(0.4f,0.47f,1.0f);
				PopUpText1.text="Great Kill!";
				PopUpText1.fontSize=Screen.width/44;
			}
			if(RandomNumberForText==3){
				PopupText.transform.position=new Vector3(0.4f,0.42f,1.0f);
				PopupText.text="Not bad at all. You'll find the next\ntarget ahead, keep a close eye.";
				PopupText.fontSize=Screen.width/52;
				PopUpText1.transform.position=new Vector3(0.4f,0.47f,1.0f);
				PopUpText1.text="Bravo!";
				PopUpText1.fontSize=Screen.width/44;
			}
			if(RandomNumberForText==4){
				PopupText.transform.position=new Vector3(0.4f,0.42f,1.0f);
				PopupText.text="It’s time to take down another target.";
				PopupText.fontSize=Screen.width/52;
				PopUpText1.transform.position=new Vector3(0.4f,0.47f,1.0f);
				PopUpText1.text="Great Job!";
				PopUpText1.fontSize=Screen.width/44;
			}
		}


	}
	void MakePopUpTextTrue(){
		PopupText.enabled=true;
		PopUpText1.enabled=true;
		Invoke("ShowAd",0.45f);
	}
	void ShowAd(){
		print("Show ad");
	}	
	// Update is called once per frame
	void Update () {
	// The mouse position and the button's screen rect are both in pixels from the bottom-left, so
	// the press must land inside the button on the frame the left button goes down.
	if(ContinueBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ContinueBtn.isActiveAndEnabled){
				Application.LoadLevel("LevelComplete");
			}	
	}
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth,float textureHeight)
	{
		guitextureName.pixelInset = new Rect (0, 0,Screen.width * (textureWidth/buildTexPageWidth), Screen.height * (textureHeight/buildTexPageHeight));
	}
}
