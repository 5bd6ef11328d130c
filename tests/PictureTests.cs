/*
 * Tests for the character-pick screen, the picture loader, the screenshot texture and the
 * name-entry scripts. They drive these through the shared test host with taps, typed text and
 * timed runs, then check saved preferences and which objects are visible. Each test adds the
 * colliders, renderers and parents the scripts need before its first Host.Frame call, so they
 * exist when that frame runs. Saved values pass between steps through Set and Int, so whether a
 * Set comes before or after a level load decides which values a script sees.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The character, its picture, the saved screenshot and the name.</summary>
public class PictureTests : GameTest
{
	[Fact]
	public void CharacterPickIsSavedAndContinueFollows()
	{
		Cam();
		SelectChar select = Script<SelectChar>();
		// The buttons get 2D colliders and sit apart, at x -4, 4 and (0, -4), so a tap on one
		// cannot land on another.
		select.MaleCharSelBtn.AddComponent<BoxCollider2D>();
		select.MaleCharSelBtn.transform.position = new Vector3(-4, 0, 0);
		select.FeMaleCharSelBtn.AddComponent<BoxCollider2D>();
		select.FeMaleCharSelBtn.transform.position = new Vector3(4, 0, 0);
		select.ContinueBtn.AddComponent<BoxCollider2D>();
		select.ContinueBtn.transform.position = new Vector3(0, -4, 0);
		Host.Frame();
		// The first frame of the pick screen already marks the intro as done.
		Assert.Equal(1, Int("IntroLevelIsDone"));
		// This tap lands on none of the three buttons, so no level may load within 0.6 s.
		Host.Tap(new Vector2(640, 80));
		Host.Run(0.6f);
		Assert.Equal("", Level);

		Host.Tap(select.MaleCharSelBtn);
		// The male button saves character 1 at once, and its picture and the name field appear
		// within 0.5 s.
		Assert.Equal(1, Int("SelectedCharacter"));
		Host.Run(0.5f);
		Assert.True(select.SelectedCharactermale.activeSelf);
		Assert.True(select.TextInput.activeSelf);
		Host.Tap(select.FeMaleCharSelBtn);
		Host.Run(0.5f);
		Assert.Equal(2, Int("SelectedCharacter"));
		Assert.True(select.SelectedCharacterfemale.activeSelf);
		Assert.False(select.SelectedCharactermale.activeSelf);
		// Continue stays hidden after this 3.4 s run and shows after 0.2 s more, which pins the
		// delay between those two points.
		Host.Run(3.4f);
		Assert.False(select.ContinueBtn.activeSelf);
		Host.Run(0.2f);
		Assert.True(select.ContinueBtn.activeSelf);
		Host.Tap(select.ContinueBtn);
		Host.Run(0.6f);
		Assert.Equal("EditPhotoScene", Level);
	}

	[Fact]
	public void OnlyTheChosenCharactersPictureShowsOnPictureLevels()
	{
		Host.Open("LevelComplete");
		// Set takes key and value pairs. Here character 1 with ImageNumber 2 is expected to light
		// picture index 2.
		Set("IntroLevelIsDone", 1, "SelectedImage", 0, "SelectedCharacter", 1, "ImageNumber", 2);
		PhotoScripLoader photo = Script<PhotoScripLoader>();
		photo.Images = Objects("Image", 8);
		photo.Images1 = Objects("Frame", 8);
		// SpriteSize starts disabled so the test can check at the end that the loader turns it on
		// for the chosen picture.
		foreach (GameObject image in photo.Images) image.AddComponent<SpriteSize>().enabled = false;
		foreach (GameObject image in photo.Images) image.AddComponent<SpriteRenderer>();
		foreach (GameObject image in photo.Images1) image.AddComponent<SpriteRenderer>();
		foreach (GameObject part in new[] { photo.ChildObj, photo.InstructionImg })
			part.transform.SetParent(photo.transform);
		// Both rows of pictures hang under ChildObj, which in turn sits under the loader.
		foreach (GameObject image in photo.Images) image.transform.SetParent(photo.ChildObj.transform);
		foreach (GameObject image in photo.Images1) image.transform.SetParent(photo.ChildObj.transform);
		Host.Frame();
		Func<bool[]> shown = () => Array.ConvertAll(photo.Images, i => i.GetComponent<SpriteRenderer>().enabled);
		Assert.True(photo.ChildObj.activeSelf);
		// The three cases in this test fit index = (character - 1) * 4 + ImageNumber: 0 + 2 = 2
		// here, 4 + 1 = 5 and 4 + 3 = 7 below.
		Assert.Equal(new[] { false, false, true, false, false, false, false, false }, shown());
		Assert.True(photo.Images1[2].GetComponent<SpriteRenderer>().enabled);

		PhotoScripLoader copy = Script<PhotoScripLoader>();
		Assert.False(copy);
		Application.LoadLevel("MenuNew");
		Host.Run(0.04f);
		Assert.True(photo);
		// Off picture levels, the picture group and every sprite are hidden.
		Assert.False(photo.ChildObj.activeSelf);
		Assert.DoesNotContain(true, Array.ConvertAll(photo.Images, i => i.GetComponent<SpriteRenderer>().enabled));

		Set("SelectedCharacter", 2, "ImageNumber", 1);
		Application.LoadLevel("LevelComplete");
		Host.Run(0.04f);
		// Character 2 with ImageNumber 1 gives index 5.
		Assert.Equal(new[] { false, false, false, false, false, true, false, false }, shown());
		Assert.True(photo.Images[5].GetComponent<SpriteSize>().enabled);
		// No level load is needed here: after one more frame the loader already follows the new
		// ImageNumber.
		Set("ImageNumber", 3);
		Host.Frame();
		Assert.Equal(new[] { false, false, false, false, false, false, false, true }, shown());
	}
}

public class NameAndScreenshotTests : GameTest
{
	[Fact]
	public void SavedScreenshotBecomesTheTextureOnCompletionLevels()
	{
		// The stored screenshot is saved as base64 text, with its width and height under separate
		// keys.
		byte[] png = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 64, 0, 0, 0, 48, 8, 6, 0, 0, 0 };
		Set("saveAs", Convert.ToBase64String(png), "saveAs_w", 64, "saveAs_h", 48);
		Host.Open("MenuNew");
		// On MenuNew the component must leave the material's texture empty, even though a
		// screenshot is saved.
		MeshRenderer elsewhere = new GameObject("Photo").AddComponent<MeshRenderer>();
		elsewhere.gameObject.AddComponent<Getimage>();
		Host.Run(0.1f);
		Assert.Null(elsewhere.material.mainTexture);

		Host.Open("LevelComplete");
		MeshRenderer photo = new GameObject("Photo").AddComponent<MeshRenderer>();
		photo.gameObject.AddComponent<Getimage>();
		Host.Frame();
		Texture texture = photo.material.mainTexture;
		// On LevelComplete the texture is built at the saved 64 by 48 size.
		Assert.Equal(64, texture.width);
		Assert.Equal(48, texture.height);
	}

	[Fact]
	public void NameEntryKeepsSixCharactersAndShowsTheKeyboardText()
	{
		EnterYourName field = new GameObject("Name").AddComponent<EnterYourName>();
		field.newString = "";
		// The field holds at most six characters: "Hunter" fills it, and the later "X" is dropped.
		Host.Type("Hunter");
		Host.Type("X");
		Assert.Equal("Hunter", field.newString);

		// GetInput stores the given text as PlayerName.
		new GameObject("Input").AddComponent<GEtInput>().GetInput("Robin");
		Assert.Equal("Robin", PlayerPrefs.GetString("PlayerName"));

		GetInput1 label = new GameObject("Label").AddComponent<GetInput1>();
		label.EnterName = new GameObject("EnterName").AddComponent<GUIText>();
		Host.Frame();
		Assert.Equal("Enter Name", label.EnterName.text);
		// The tap opens the on-screen keyboard, and from then on the label copies the keyboard's
		// text on each frame.
		Host.Tap(new Vector2(100, 800 - 26));
		Assert.NotNull(label.keyboard);
		label.keyboard.text = "Marian";
		Host.Frame();
		Assert.Equal("Marian", label.EnterName.text);
	}
}
