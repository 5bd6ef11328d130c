using UnityEngine;

/// <summary>
/// Persistent energy refill: while Energy is under 10, one energy is added each full minute, and
/// CountDownTimer shows the time left ("0:59"). At 10 or more it is empty and the count stops.
/// </summary>
public class EnergyCalculator : MonoBehaviour {

	public static EnergyCalculator Instance;
	public static string CountDownTimer;

	public bool TimerOn;
	private int Timer = 60;

	void Awake () {
		if(Instance)
		{
			DestroyImmediate(transform.gameObject);
			return;
		}
		DontDestroyOnLoad(transform.gameObject);
		Instance = this;
	}

	void Update () {
		// TimerOn keeps a single repeat running, started again whenever Energy falls under 10.
		if (PlayerPrefs.GetInt ("Energy") < 10 && !TimerOn) {
			Timer = 60;
			TimerOn = true;
			InvokeRepeating ("CountDown", 1, 1);
		}
	}

	void CountDown () {
		Timer--;
		if (Timer <= 0) {
			PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") + 1);
			Timer = 60;
		}
		CountDownTimer = string.Format ("{0:0}:{1:00}", Timer / 60, Timer % 60);
		if (PlayerPrefs.GetInt ("Energy") > 9) {
			CancelInvoke ("CountDown");
			CountDownTimer = string.Empty;
			TimerOn = false;
		}
	}
}
