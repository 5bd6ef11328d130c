/*
 * Runs the energy shop screen. Each frame it reads the badge, cash and energy counts from
 * PlayerPrefs, shows the countdown string from EnergyCalculator, and checks mouse clicks against
 * GUITexture rectangles. Six purchase tiles each trade a fixed number of badges for energy and
 * show a confirmation popup, or open the StoreBadge scene when the player has too few badges.
 * Leaving the screen depends on PlayerPrefs string flags set by the screen that opened this one:
 * Escape and BackBtnAction test each flag, reset it to "None" and load the matching scene. Start
 * sizes every texture against a 1280x800 reference layout.
 */
using UnityEngine;

public class EnergyStore : MonoBehaviour {
	
	public GUITexture EnergyBg;
	public GUITexture Cashbg;
	public GUITexture Badgebg;
	public GUIText TotalNoOfBadges;
	public GUIText Totalcash;
	
	public GUITexture Energy1;
	public GUITexture Energy2;
	public GUITexture Energy3;
	public GUITexture Energy4;
	public GUITexture Energy5;
	public GUITexture Energy6;
	
	public GUITexture CashBuy1;
	public GUITexture CashBuy2;
	public GUITexture CashBuy3;
	public GUITexture CashBuy4;
	public GUITexture CashBuy5;
	public GUITexture CashBuy6;
	
	public GUIText presentEnergy;
	public GUIText TimeForNextEnergy;
	
	public GameObject energyObj;
	public GameObject PopUpObj;
	public GUITexture PopUpBg;
	public GUITexture ContineBtn;
	public GUITexture BlackImg;
	public GUIText BadgeText;
	
	/// <summary>
	/// Reference resolution for the pixel sizes passed to GuiTextureSizer. BlackImg is sized with
	/// exactly these values, so it always covers the full screen.
	/// </summary>
	private float buildTexPageWidth  = 1280;
	private float buildTexPageHeight = 800;
	
	void Start () {
		// Both objects stay hidden until needed; a successful purchase makes the popup visible.
		energyObj.SetActive (false);
		PopUpObj.gameObject.SetActive(false);
		
		GuiTextureSizer (EnergyBg, 215, 55);
		GuiTextureSizer (Cashbg, 215, 55);
		GuiTextureSizer (Badgebg, 215, 55);
		
		GuiTextureSizer (PopUpBg, 1268, 380);
		GuiTextureSizer (ContineBtn, 316, 92);
		
		GuiTextureSizer (BlackImg, buildTexPageWidth, buildTexPageHeight);
		
		BadgeText.text = "Congratulations energy refilled.";
		// Font size follows screen width through integer division, for example 1280 / 45 gives 28.
		BadgeText.fontSize = Screen.width / 45;
		
		GuiTextureSizer (Energy1, 332, 430);
		GuiTextureSizer (Energy2, 332, 430);
		GuiTextureSizer (Energy3, 332, 430);
		GuiTextureSizer (Energy4, 332, 430);
		GuiTextureSizer (Energy5, 332, 430);
		GuiTextureSizer (Energy6, 332, 430);
		GuiTextureSizer (CashBuy1, 140, 64);
		GuiTextureSizer (CashBuy2, 140, 64);
		GuiTextureSizer (CashBuy3, 140, 64);
		GuiTextureSizer (CashBuy4, 140, 64);
		GuiTextureSizer (CashBuy5, 140, 64);
		GuiTextureSizer (CashBuy6, 140, 64);
	}
	
	void Update () {
		
		// These values are read from PlayerPrefs every frame, so a purchase made further down
		// shows on the next frame. GetInt returns 0 when a key has never been set.
		TotalNoOfBadges.text = PlayerPrefs.GetInt("TotalBadges").ToString();
		TotalNoOfBadges.fontSize = Screen.width/43;
		Totalcash.text = PlayerPrefs.GetInt("TotalScore").ToString();
		Totalcash.fontSize = Screen.width/43;
		
		presentEnergy.text = PlayerPrefs.GetInt("Energy").ToString()+"/10";
		presentEnergy.fontSize = Screen.width/43;
		TimeForNextEnergy.text = "Next Energy in : "+EnergyCalculator.CountDownTimer;
		TimeForNextEnergy.fontSize = Screen.width/34;
		
		// GetScreenRect and Input.mousePosition both use screen pixels measured from the
		// bottom-left corner. GetMouseButtonDown is true only on the frame the button is pressed,
		// so each click is handled once.
		if(ContineBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ContineBtn.isActiveAndEnabled)
		{
			Debug.Log("Continue");
			BackBtnAction();
		}
		
		// The cash and badge header tiles only respond while EnergyBg is active. They store a flag
		// so the scene they open can send the player back here.
		if(Badgebg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled)
		{
			PlayerPrefs.SetString("FromEnergyStore","MovedToBadgeStoreFromEnergy");
			Application.LoadLevel("StoreBadge");
		}
		if(Cashbg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled)
		{
			PlayerPrefs.SetString("FromEnergyStore","MovedToCashStoreFromEnergy");
			Application.LoadLevel("CashStore");
		}
		
		
		// Costs and rewards for the six tiles: 20 badges for 5 energy, 40 for 15, 65 for 20, 95
		// for 40, 120 for 65, and 150 for 80. For example, with 50 badges, tile 2 leaves 10 badges
		// and adds 15 energy, while tile 3 opens StoreBadge instead.
		if(CashBuy1.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") >= 20)
		{
			Debug.Log ("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt("Energy") + 5);
			PlayerPrefs.SetInt("TotalBadges",PlayerPrefs.GetInt("TotalBadges") -20);
			// The popup contains ContineBtn, which runs BackBtnAction when clicked.
			PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy1.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") < 20)
		{
			Application.LoadLevel("StoreBadge");
			PlayerPrefs.SetString("FromEnergyStore","MovedToBadgeStoreFromEnergy");
		}
		
		if(CashBuy2.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") >= 40)
		{
			Debug.Log ("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt("Energy") + 15);
			PlayerPrefs.SetInt("TotalBadges",PlayerPrefs.GetInt("TotalBadges") -40);
			PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy2.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") < 40)
		{
			Application.LoadLevel("StoreBadge");
			PlayerPrefs.SetString("FromEnergyStore","MovedToBadgeStoreFromEnergy");
		}
		
		if(CashBuy3.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") >= 65)
		{
			Debug.Log ("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt("Energy") + 20);
			PlayerPrefs.SetInt("TotalBadges",PlayerPrefs.GetInt("TotalBadges") -65);
			PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy3.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") < 65)
		{
			Application.LoadLevel("StoreBadge");
			PlayerPrefs.SetString("FromEnergyStore","MovedToBadgeStoreFromEnergy");
		}
		
		if(CashBuy4.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") >= 95)
		{
			Debug.Log ("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt("Energy") + 40);
			PlayerPrefs.SetInt("TotalBadges",PlayerPrefs.GetInt("TotalBadges") -95);
			PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy4.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") < 95)
		{
			Application.LoadLevel("StoreBadge");
			PlayerPrefs.SetString("FromEnergyStore","MovedToBadgeStoreFromEnergy");
		}
		
		if(CashBuy5.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") >= 120)
		{
			Debug.Log ("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt("Energy") + 65);
			PlayerPrefs.SetInt("TotalBadges",PlayerPrefs.GetInt("TotalBadges") -120);
			PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy5.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") < 120)
		{
			Application.LoadLevel("StoreBadge");
			PlayerPrefs.SetString("FromEnergyStore","MovedToBadgeStoreFromEnergy");
		}
		
		if(CashBuy6.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") >= 150)
		{
			Debug.Log ("FirstPurchase");
			PlayerPrefs.SetInt("Energy", PlayerPrefs.GetInt("Energy") + 80);
			PlayerPrefs.SetInt("TotalBadges",PlayerPrefs.GetInt("TotalBadges") -150);
			PopUpObj.gameObject.SetActive(true);
		}
		else if(CashBuy6.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("TotalBadges") < 150)
		{
			Application.LoadLevel("StoreBadge");
			PlayerPrefs.SetString("FromEnergyStore","MovedToBadgeStoreFromEnergy");
		}
		
		// Each flag that matches is reset to "None", so a stale value cannot reroute the player on
		// a later visit. The checks are the same as in BackBtnAction.
		if(Input.GetKeyDown(KeyCode.Escape)) {
				
				if(PlayerPrefs.GetString("FromMode1LevelSel") == "MovedToEnergyStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromMode1LevelSel","None");
					Application.LoadLevel("Mode1LevelSelection");
				}
				if(PlayerPrefs.GetString("FromGunSel") == "MovedToEnergyStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromGunSel","None");
					Application.LoadLevel("GunSelection");
				}
				if(PlayerPrefs.GetString("FromGunSel") == "MovedToEnergyStoreFrmGunSel")
				{
					PlayerPrefs.SetString("FromGunSel","None");
					Application.LoadLevel("GunSelection");
				}
				if(PlayerPrefs.GetString("FromGunChng") == "MovedToEnergyStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromGunChng","None");
					Application.LoadLevel("GunChange");
				}
				if(PlayerPrefs.GetString("FromGunUpg") == "MovedToEnergyStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromGunUpg","None");
					Application.LoadLevel("GunUpgrade");
				}
				if(PlayerPrefs.GetString("FromLevelSel") == "MovedToEnergyStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromLevelSel","None");
					Application.LoadLevel("LevelSelection");
				}
				if(PlayerPrefs.GetString("FromSelRegion") == "MovedToEnergyStoreFrmMode1LevelSel")
				{
					PlayerPrefs.SetString("FromSelRegion","None");
					Application.LoadLevel("SelectRegion");
				}
				
				
				if(PlayerPrefs.GetString("FromCashStore") == "MovedToEnergyStoreFromCash")
				{
					PlayerPrefs.SetString("FromCashStore","None");
					Application.LoadLevel("CashStore");
				}
				
				if(PlayerPrefs.GetString("FromBadgeStore") == "MovedToEnergyStoreFromBadge")
				{
					PlayerPrefs.SetString("FromBadgeStore","None");
					Application.LoadLevel("StoreBadge");
				}
		}
		
		// Buttons built from 2D colliders are found by name. A 2D ray is cast from the camera
		// ray's origin at the point where the mouse button was released.
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Debug.DrawRay(ray.origin, ray.direction * 10, Color.red);
			RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
			 
			if(hit)
			{
				if(hit.collider.gameObject.name == "BackBtn" && hit.collider.gameObject.activeInHierarchy)
				{
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1f,"y",0.1f,"time",0.5f));
					
					// The 0.5 second delay matches the punch animation time, so the scale effect
					// plays before the scene changes.
					Invoke("BackBtnAction",0.5f);
				}
				
				if(hit.collider.gameObject.name == "SettingsBtn" && hit.collider.gameObject.activeInHierarchy)
				{
					// This flag lets the settings scene route the player back to the energy store.
					PlayerPrefs.SetString("FromEnergyStore","MovedToSettingsFromEnergy");
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1f,"y",0.1f,"time",0.5f));
					
					Application.LoadLevel("SettingsScene");
				}
			}
		}
	}
	/// <summary>
	/// Shared by the popup's Continue button and the delayed BackBtn press. It clears
	/// AdManager.PopOpened and then returns the player to whichever scene's flag is set.
	/// </summary>
	void BackBtnAction(){
		AdManager.PopOpened = false;
		
		if(PlayerPrefs.GetString("FromMode1LevelSel") == "MovedToEnergyStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromMode1LevelSel","None");
			Application.LoadLevel("Mode1LevelSelection");
		}
		if(PlayerPrefs.GetString("FromGunSel") == "MovedToEnergyStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromGunSel","None");
			Application.LoadLevel("GunSelection");
		}
		if(PlayerPrefs.GetString("FromGunSel") == "MovedToEnergyStoreFrmGunSel")
		{
			PlayerPrefs.SetString("FromGunSel","None");
			Application.LoadLevel("GunSelection");
		}
		if(PlayerPrefs.GetString("FromGunChng") == "MovedToEnergyStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromGunChng","None");
			Application.LoadLevel("GunChange");
		}
		if(PlayerPrefs.GetString("FromGunUpg") == "MovedToEnergyStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromGunUpg","None");
			Application.LoadLevel("GunUpgrade");
		}
		if(PlayerPrefs.GetString("FromLevelSel") == "MovedToEnergyStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromLevelSel","None");
			Application.LoadLevel("LevelSelection");
		}
		if(PlayerPrefs.GetString("FromSelRegion") == "MovedToEnergyStoreFrmMode1LevelSel")
		{
			PlayerPrefs.SetString("FromSelRegion","None");
			Application.LoadLevel("SelectRegion");
		}
		
		
		if(PlayerPrefs.GetString("FromCashStore") == "MovedToEnergyStoreFromCash")
		{
			PlayerPrefs.SetString("FromCashStore","None");
			Application.LoadLevel("CashStore");
		}
		
		if(PlayerPrefs.GetString("FromBadgeStore") == "MovedToEnergyStoreFromBadge")
		{
			PlayerPrefs.SetString("FromBadgeStore","None");
			Application.LoadLevel("StoreBadge");
		}
	
	}
	/// <summary>
	/// Scales a size given in 1280x800 reference pixels to the current screen, so width becomes
	/// Screen.width * w / 1280. For example, 215x55 on a 1920x1080 screen becomes 322.5x74.25. The
	/// inset starts at 0,0, so the texture's position comes from its transform.
	/// </summary>
	private void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}	
}
