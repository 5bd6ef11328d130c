/*
 * Runs the character choice screen. Start hides the chosen-character images, the text input and
 * the continue button, and marks the intro as done in saved progress. Each mouse release casts a
 * 2D ray from the main camera and identifies the hit object by name. The male or female button
 * stores SelectedCharacter as 1 or 2 and, after a half-second punch, shows that character and the
 * text input; the continue button appears four seconds later and loads the photo-editing scene.
 */
using UnityEngine;

public class SelectChar : MonoBehaviour
{
	public GameObject TextInput,MaleCharSelBtn,FeMaleCharSelBtn,ContinueBtn, MaleSelBtn, FemaleselBtn, 
	SelectedCharactermale,SelectedCharacterfemale;

	public GUITexture HelpTex;

	public AudioClip ButtonActionSound;
	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight =800f;
	void Start()
	{
		SelectedCharactermale.gameObject.SetActive(false);
		SelectedCharacterfemale.gameObject.SetActive(false);
		MaleSelBtn.gameObject.SetActive(false);
		FemaleselBtn.gameObject.SetActive(false);
		TextInput.gameObject.SetActive(false);


        Debug.Log("mode 1 levels" + PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"));
		PlayerPrefs.SetInt("IntroLevelIsDone", 1);
		TextInput.gameObject.SetActive(false);
		ContinueBtn.gameObject.SetActive(false);
	}
	void Update()
	{

		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			Debug.DrawRay(ray.origin, ray.direction * 10, Color.red);

			RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
			// Object names must match the scene exactly. SelectedCharacter is written immediately,
			// while the visible change waits 0.5 s, the length of the punch animation.
			if (hit && hit.collider.gameObject.name == "MaleCharSelBtn" &&
			    hit.collider.gameObject.activeInHierarchy == true)
			{
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke("MaleCharSelBtnAction", 0.5f);
				PlayerPrefs.SetInt("SelectedCharacter", 1);
			}
			else if (hit && hit.collider.gameObject.name == "FeMaleCharSelBtn" &&
			         hit.collider.gameObject.activeInHierarchy == true)
			{
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke("FeMaleCharSelBtnAction", 0.5f);
				PlayerPrefs.SetInt("SelectedCharacter", 2);
			}
			else if (hit && hit.collider.gameObject.name == "ContinueBtn" &&
			         hit.collider.gameObject.activeInHierarchy == true)
			{
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 0.5));
				if (PlayerPrefs.GetInt("SoundOn") == 0)
				{
					this.gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				Invoke("ContinueBtnAction", 0.5f);
			}
		}
	}

	void MaleCharSelBtnAction()
	{
		Debug.Log("Male Character is selected");
		SelectedCharactermale.gameObject.SetActive(true);
		SelectedCharacterfemale.gameObject.SetActive(false);

		TextInput.gameObject.SetActive(true);
		// Pressing male and then female within four seconds queues two ContinueBtnActiontrue
		// calls. Both only activate the button, so the extra call changes nothing.
		Invoke("ContinueBtnActiontrue", 4f);
	}
	void FeMaleCharSelBtnAction()
	{
		Debug.Log("Female Character is selected");
		SelectedCharacterfemale.gameObject.SetActive(true);
		SelectedCharactermale.gameObject.SetActive(false);

		TextInput.gameObject.SetActive(true);
		Invoke("ContinueBtnActiontrue", 4f);
	}

	void ContinueBtnActiontrue()
	{
		ContinueBtn.gameObject.SetActive(true);
	}
	void ContinueBtnAction()
	{
		Application.LoadLevel("EditPhotoScene");
		Debug.Log("entered the name");
	}
	
	/// <summary>
	/// Scales the texture's pixel inset by the ratio of the screen to the 1280x800 layout. For
	/// example, a 640-wide texture on a 1920-wide screen gets width 1920 * 640 / 1280 = 960.
	/// </summary>
	private void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
	{

		guitextureName.pixelInset = new Rect(0f
		                                     , 0f
		                                     , (Screen.width * (textureWidth / buildTexPageWidth))
		                                     , (Screen.height * (textureHeight / buildTexPageHeight)));				

	}
}
