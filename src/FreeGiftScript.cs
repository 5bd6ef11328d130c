/*
 * A persistent singleton that lowers TimeToCallTheFreeGift by one each second and sets the
 * PlayerPrefs flag CallFreeGift to 1 once the value reaches zero or below. Start clears the flag.
 * The first Update that sees the flag at 0 starts the repeating countdown, and TempBool stops it
 * from being started twice.
 */
using UnityEngine;
using System;

public class FreeGiftScript : MonoBehaviour {

	public static FreeGiftScript Instance;
	
	public bool TimerOn;
	
	private DateTime currentDate;
	private DateTime oldDate;
	
	private int TotalSeconds;
	private int Timer = 60;
	
	public static string CountDownTimer;
	
	public int TimeToCallTheFreeGift; 
	
	public GameObject FreeGiftObj;
	public GameObject Test;
	public GameObject BG2;
	public GameObject BG3;
	public GameObject Freegiftbg1;
	public GameObject Freegift2;
	public GameObject ClaimBtn;
	public GameObject CloseBtn;
	public GameObject Header;
	public GameObject Footer;
	public GameObject ButtonsObj;
	
	
	public bool TempBool;

	void Awake()
	{
		// Any later copy created when a scene loads is destroyed at once, so only the first
		// instance and its timer carry across scene loads.
		if(Instance)
		{
			DestroyImmediate(transform.gameObject);
			return;
		}
		
		DontDestroyOnLoad(transform.gameObject);
		Instance = this;
	}
	void Start () {
		TempBool = true;
		PlayerPrefs.SetInt("CallFreeGift", 0);
	}
	void CountDown()
	{
		TimeToCallTheFreeGift -= 1;
	}
		
	void Update () {
	
		if(PlayerPrefs.GetInt("CallFreeGift") == 0  && TempBool)
		{
			InvokeRepeating("CountDown",1,1);
			TempBool = false;
		}
		
		if(TimeToCallTheFreeGift <= 0)
		{
			CancelInvoke("CountDown");
			
			PlayerPrefs.SetInt("CallFreeGift", 1);
		}
		
		if(Input.GetMouseButtonUp(0))
		{
		}
	}
}
