using UnityEngine;

/// <summary>
/// On "Player": zooms the gun in its hands and shoots from the player camera through the middle of
/// the screen. A kill is counted in the level's GameManagerMode1, and the last kill completes it.
/// </summary>
public class GunHanddle : MonoBehaviour {

	public GameManagerMode1 GameManager;
	public float NormalFieldOfView = 60f;
	public float ZoomFieldOfView = 30f;
	/// <summary>
	/// The level's buttons, which MakeLevelFail shows once the player takes over; empty in
	/// IntroLevel, where the tutorial calls Zoom() and Shoot() through its own buttons.
	/// </summary>
	public GUITexture ShootTex;
	public GUITexture ZoomTex;

	Gun CurrentGun () {
		return GetComponentInChildren<Gun> ();
	}

	Camera PlayerCamera () {
		return GetComponentInChildren<Camera> ();
	}

	void Update () {
		if (ZoomTex && ZoomTex.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ZoomTex.isActiveAndEnabled) {
			Zoom ();
		}
		if (ShootTex && ShootTex.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ShootTex.isActiveAndEnabled) {
			Shoot ();
		}
	}

	public void Zoom () {
		Gun gun = CurrentGun ();
		gun.Zooming = !gun.Zooming;
		PlayerCamera ().fieldOfView = gun.Zooming ? ZoomFieldOfView : NormalFieldOfView;
	}

	/// <summary>
	/// The zoom slider's field of view, used while zoomed.
	/// </summary>
	public void ZoomAdjust (int fieldOfView) {
		ZoomFieldOfView = fieldOfView;
		Gun gun = CurrentGun ();
		if (gun && gun.Zooming) {
			PlayerCamera ().fieldOfView = fieldOfView;
		}
	}

	public void Shoot () {
		Camera cam = PlayerCamera ();
		RaycastHit hit;
		if (!Physics.Raycast (cam.ScreenPointToRay (new Vector3 (Screen.width / 2f, Screen.height / 2f, 0)), out hit)) {
			return;
		}
		mysc.Status animal = hit.collider.GetComponentInParent<mysc.Status> ();
		if (animal == null || animal.AnimalisDead) {
			return;
		}
		CurrentGun ().NoofBulletsHit++;
		animal.AnimalisDead = true;
		Enemy enemy = animal.GetComponent<Enemy> ();
		if (enemy) {
			enemy.TheBulletHitTheAnimal = true;
			enemy.HittedAnimal = true;
		}
		// A head shot is worth twice a body shot, and a longer shot is worth more.
		HuntFactors.ScoreToAdd = (hit.collider.tag == "Head" ? 200 : 100) + Mathf.RoundToInt (hit.distance);
		if (Application.loadedLevelName == "IntroLevel") {
			mysc.Status.ForTheIntroLevelAnimDead = true;
		}
		if (GameManager) {
			GameManager.StatusInst = animal;
			GameManager.NoOFAnimalsDead++;
			if (GameManager.NoOFAnimalsDead == GameManager.NoOFAnimalsToHit) {
				GameManager.LevelCompleted = true;
				PlayerPrefs.SetInt ("CanlevelFail", 1);
				PlayerPrefs.SetInt ("ForTheFinalLungShot", 2);
			}
		}
	}
}
