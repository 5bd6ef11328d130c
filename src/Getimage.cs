/*
 * On the level-complete scenes, decodes an image saved in PlayerPrefs and uses it as this object's
 * renderer texture. Start and every frame try again while the texture is still missing. TempBool
 * stays true for 2.25 seconds after Start.
 */
using UnityEngine;

public class Getimage : MonoBehaviour
{

	public bool TempBool;
	
	void Start ()
	{
		TempBool  = true;

		if (Application.loadedLevelName == "LevelComplete" || Application.loadedLevelName == "BonusLevelComplete" || Application.loadedLevelName == "SnowModeBonusLevelComplete")
		{
			if(GetComponent<Renderer>().material.mainTexture == null)
			{
				RetriveTexture("saveAs");
			}
		}

		Invoke ("MakeTempBoolFalse", 2.25f);
	}

	void MakeTempBoolFalse()
	{
		TempBool = false;
	}

	void Update ()
	{
		if (Application.loadedLevelName == "LevelComplete" || Application.loadedLevelName == "BonusLevelComplete" || Application.loadedLevelName == "SnowModeBonusLevelComplete")
		{
			if(GetComponent<Renderer>().material.mainTexture == null)
			{
				RetriveTexture("saveAs");
			}
		}
	}

	/// <summary>
	/// Reads a Base64 string under the given key and the width and height under that key plus "_w"
	/// and "_h". LoadImage then resizes the texture to the decoded image's own size.
	/// </summary>
	public Texture2D RetriveTexture(string savedImageName)
	{
		string textureString = PlayerPrefs.GetString(savedImageName);
		
		int width = PlayerPrefs.GetInt(savedImageName+"_w");
		
		int height = PlayerPrefs.GetInt(savedImageName+"_h");
		
		byte[] textureBytes = System.Convert.FromBase64String (textureString);
		
		//Create a new textue to hold the data, make the size match whats saved
		Texture2D loadedTexture = new Texture2D (width,height);
		
		//load our bytes into the new texture
		loadedTexture.LoadImage (textureBytes);
		GetComponent<Renderer>().material.mainTexture = loadedTexture;
		return loadedTexture;
	}
}
