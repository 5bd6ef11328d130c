/*
 * Keeps one persistent object that shows a chosen picture on the result and photo-editing scenes.
 * Awake makes the first instance survive scene loads and removes later copies. Start, and then
 * every Update, read "IntroLevelIsDone", "SelectedImage", "SelectedCharacter" and "ImageNumber"
 * from PlayerPrefs to show at most one sprite pair from Images and Images1, and hide everything in
 * other scenes. Update also shows or hides InstructionImg in "EditPhotoScene" from
 * "CallInstructionImg".
 */
using UnityEngine;

public class PhotoScripLoader : MonoBehaviour
{
	/// <summary>
	/// Set once in Awake to 0, 1, 2 or 3, since the integer Random.Range excludes its upper bound.
	/// </summary>
	public int randomnumber;
	
	
	//new Male gameobjects***********************
	public GameObject MaleImg1;
	public GameObject MaleImg2;
	public GameObject MaleImg3;
	public GameObject MaleImg4;

	//new FeMale gameobjects********************;
	public GameObject FeMaleImg1;
	public GameObject FeMaleImg2;
	public GameObject FeMaleImg3;
	public GameObject FeMaleImg4;
	
	/// <summary>
	/// The surviving instance, set in Awake and kept across scene loads.
	/// </summary>
	public static PhotoScripLoader Instance;
	public GameObject InstructionImg;
	
	public GameObject ChildObj;
	/// <summary>
	/// Images and Images1 are parallel: the same index in each is enabled together. Indices 0 to 3
	/// are used for SelectedCharacter 1 and 4 to 7 for SelectedCharacter 2, so both arrays need at
	/// least eight entries for the second case. The entries enabled here need SpriteRenderer
	/// components, and those in Images also need SpriteSize.
	/// </summary>
	public GameObject[] Images;
	public GameObject[] Images1;
	
	
	// Use this for initialization
	private float buildTexPageWidth = 1280; // the width of the images you set up in your build texture page
	/// <summary>
	/// Reference layout size for GuiTextureSizer: a texture as large as this 1280 by 800 layout is
	/// scaled to the full screen.
	/// </summary>
	private float buildTexPageHeight = 800; // the height of the images you set up in your build texture page
	/// <summary>
	/// Runs before Start. The first instance registers itself and survives scene loads. A later
	/// copy, such as one loaded again with its scene, destroys its own object at once and returns,
	/// so its Start and Update never run.
	/// </summary>
	void Awake ()
	{
		randomnumber = Random.Range(0,4);
		
		if (Instance) {
			DestroyImmediate (transform.gameObject);
			return;
		} else {
			DontDestroyOnLoad (transform.gameObject);
			Instance = this;
			}
	}

	void Start ()
	{
		
			// Start begins from a blank state: the child object, every sprite in both arrays and
			// the instruction image are hidden before any is shown.
			ChildObj.gameObject.SetActive (false);
		for (int i = 0; i < Images.Length; i++) {	
			
			Images [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
		}
		
		for (int i = 0; i < Images1.Length; i++) {	
			
			Images1 [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
		}
		
		InstructionImg.gameObject.SetActive (false);
		
		// Only these four scenes show a picture, and only after "IntroLevelIsDone" is positive and
		// "SelectedImage" is 0. Start runs once for the persistent instance, so this covers only
		// the first scene; later scenes are handled by the same test in Update.
		if (Application.loadedLevelName == "EditPhotoScene" || Application.loadedLevelName == "LevelComplete" || Application.loadedLevelName == "BonusLevelComplete" || Application.loadedLevelName == "SnowModeBonusLevelComplete") {
	
				if (PlayerPrefs.GetInt ("IntroLevelIsDone") > 0) {

					if (PlayerPrefs.GetInt ("SelectedImage") == 0) {
						ChildObj.gameObject.SetActive (true);
						
						if (PlayerPrefs.GetInt ("SelectedImage") == 0) {
						
						//male  ****************************						
							if(PlayerPrefs.GetInt ("SelectedCharacter") == 2) {
								// For SelectedCharacter 2, all sprites are hidden first, then
								// ImageNumber 0 to 3 picks index 4 to 7. For example, ImageNumber
								// 2 shows Images[6] and Images1[6]. Any other ImageNumber leaves
								// everything hidden.
								for (int i = 0; i < Images.Length; i++) {	
									Images [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
								}
								
								for (int i = 0; i < Images1.Length; i++) {	
									Images1 [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
								}
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 0) {
									Images [4].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [4].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [4].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 1) {
									Images [5].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [5].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [5].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 2) {
									Images [6].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [6].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [6].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 3) {
									Images [7].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [7].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [7].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									
								} 
					
							}
			//Female  ****************************	
							
							
							if(PlayerPrefs.GetInt ("SelectedCharacter") == 1) {
								// SelectedCharacter 1 uses indices 0 to 3 directly, so ImageNumber
								// 1 shows Images[1] and Images1[1]. A SelectedCharacter other than
								// 1 or 2 skips both blocks and changes no sprite.
								for (int i = 0; i < Images.Length; i++) {	
									Images [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
								}
								
								for (int i = 0; i < Images1.Length; i++) {	
									Images1 [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
								}
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 0) {
									Debug.Log ("Image1");
									Images [0].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [0].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [0].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 1) {
										Debug.Log ("Image2");
									Images [1].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [1].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [1].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 2) {
										Debug.Log ("Image3");
									Images [2].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [2].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [2].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 3) {
									Debug.Log ("Image3");
									Images [3].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [3].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [3].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 

					
								
							}

						
					}
				}
			
			}
		}

		
		}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame so the persistent object follows scene changes and preference updates.
		// In EditPhotoScene, "CallInstructionImg" 1 shows the instruction image and 0 hides it,
		// and any other value leaves it as it was. Outside that scene it is always hidden.
		if (Application.loadedLevelName == "EditPhotoScene") {
			if (PlayerPrefs.GetInt ("CallInstructionImg") == 1) {
				InstructionImg.gameObject.SetActive (true);
			}

			if (PlayerPrefs.GetInt ("CallInstructionImg") == 0) {
				InstructionImg.gameObject.SetActive (false);
			}
		} else {
			InstructionImg.gameObject.SetActive (false);
		}
		
		
		
		// Uses the same test and picture choice as Start, repeated each frame so that a changed
		// PlayerPrefs value, such as a new ImageNumber, shows on the next frame.
		if ((Application.loadedLevelName == "EditPhotoScene" || Application.loadedLevelName == "LevelComplete" || Application.loadedLevelName == "BonusLevelComplete" || Application.loadedLevelName == "SnowModeBonusLevelComplete")
			&& PlayerPrefs.GetInt ("IntroLevelIsDone") > 0 && PlayerPrefs.GetInt ("SelectedImage") == 0) {
			
						ChildObj.gameObject.SetActive (true);
						
						if (PlayerPrefs.GetInt ("SelectedImage") == 0) {
						
						//male  ****************************						
						if(PlayerPrefs.GetInt ("SelectedCharacter") == 2) {
								// Hiding all sprites before enabling one keeps at most one pair
								// visible when ImageNumber changes between frames. The SpriteSize
								// components enabled here are never disabled by this class.
								for (int i = 0; i < Images.Length; i++) {	
									Images [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
								}
								
								for (int i = 0; i < Images1.Length; i++) {	
									Images1 [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
								}
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 0) {
									Images [4].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [4].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [4].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 1) {
									Images [5].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [5].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [5].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 2) {
									Images [6].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [6].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [6].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 3) {
									Images [7].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [7].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [7].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									
								} 
								
								
							}
								
			//female *****************************************
								
						if(PlayerPrefs.GetInt ("SelectedCharacter") == 1) {
								for (int i = 0; i < Images.Length; i++) {	
									Images [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
								}
								
								for (int i = 0; i < Images1.Length; i++) {	
									Images1 [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
								}
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 0) {
									Debug.Log ("Image1");
									Images [0].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [0].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [0].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 1) {
									Debug.Log ("Image2");
									Images [1].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [1].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [1].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 2) {
									Debug.Log ("Image3");
									Images [2].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [2].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [2].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
								
								if (PlayerPrefs.GetInt ("ImageNumber") == 3) {
									Debug.Log ("Image4");
									Images [3].gameObject.GetComponent<SpriteSize> ().enabled = true;
									Images [3].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
									Images1 [3].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				
								} 
					
								
							}

						
					}
		} else {

		
			// In any other scene, before the intro is done, or when SelectedImage is not 0, the
			// child and every sprite in both arrays are hidden each frame.
			ChildObj.gameObject.SetActive (false);
			for (int i = 0; i < Images.Length; i++) {	
			
				Images [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
			}
			for (int i = 0; i < Images1.Length; i++) {	
			
				Images1 [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;	
			}

		}
			
		
	}

		/// <summary>
		/// Sizes a GUITexture against the 1280 by 800 layout: width is Screen.width times
		/// textureWidth/1280, and height is Screen.height times textureHeight/800, with offset 0,0.
		/// On a 1920 by 1080 screen, a 640 by 400 texture gets a 960 by 540 inset.
		/// </summary>
		private void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect (0, 0, 
			                           Screen.width * (textureWidth / buildTexPageWidth), //resize width dynamically 
			                           Screen.height * (textureHeight / buildTexPageHeight)//resize height dynamically 
			                           );
	}
}
