/*
 * While the selected gun zooms on a "LungShot" level, the animal gets a see-through material and
 * the lungs are shown; when not zooming, the normal look returns. Start picks the Gun component
 * using the saved gun index and turns the body BoxCollider off only for lung-shot tasks.
 */
using UnityEngine;

public class MakeAnimalTexoff : MonoBehaviour {

	public Material NormalAnimalTex;
	public Material AnimalTransparentTex;
	public GameObject Animal;
	public GameObject ColliderObj;
	public GameObject HeadCollider;
	public GameObject LungsCollider;
	public GameObject Lungs;
	public string TaskForThelevel;
	public Gun GunInst;
	public GameObject[] Guns;
	public GameObject ActivatedGun;


	// Use this for initialization
	void Start () {
		// Cleared for each level; when this flag reads 2, Update forces the normal look even while
		// zooming.
		PlayerPrefs.SetInt("ForTheFinalLungShot",0);

		Debug.Log(PlayerPrefs.GetInt("SelectedGunNumeberIs"));
		// The saved index must lie within Guns.
		GunInst=Guns[PlayerPrefs.GetInt("SelectedGunNumeberIs")].GetComponent<Gun>();




		if(TaskForThelevel=="LungShot")
		{
			ColliderObj.gameObject.GetComponent<BoxCollider>().enabled=false;
		}

		if(TaskForThelevel!="LungShot")
		{
			ColliderObj.gameObject.GetComponent<BoxCollider>().enabled=true;
		}


	}
	
	// Update is called once per frame
	void Update () {

		if(GunInst.Zooming && TaskForThelevel=="LungShot")
		{
			Animal.gameObject.GetComponent<SkinnedMeshRenderer>().material=AnimalTransparentTex;
			Lungs.gameObject.SetActive(true);
		}
		
		if(!GunInst.Zooming)
		{
			Animal.gameObject.GetComponent<SkinnedMeshRenderer>().material=NormalAnimalTex;
			Lungs.gameObject.SetActive(false);
		}



		if(PlayerPrefs.GetInt ("ForTheFinalLungShot")==2)
		{
			
			Animal.gameObject.GetComponent<SkinnedMeshRenderer>().material=NormalAnimalTex;
			Lungs.gameObject.SetActive(false);

		}
	}
}
