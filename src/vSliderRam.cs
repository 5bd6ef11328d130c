/*
 * Implements a vertical touch slider from GUITextures whose thumb position sets the player's gun
 * zoom. Start sizes the graphics relative to a 1280×800 layout and derives the normalized vertical
 * travel range, minY to maxY. Update pushes 60 minus the rounded outputValue to
 * GunHanddle.ZoomAdjust every frame, starts a drag when a touch lands on the thumb, and tells the
 * camera's TouchController when a touch is on the background. moveThumb maps the thumb height
 * linearly onto minLimit..maxLimit.
 */
using UnityEngine;

public class vSliderRam : MonoBehaviour {
	public GUITexture SliderBG;
	public GUITexture SliderThumb;
	Vector2 ThumbPos;
	float minY;
	float maxY;
	bool canMove;
	public GUIText min;
	public GUIText max;
	public GUIText output;
	public float minLimit;
	public float maxLimit;
	public float outputValue;

	/// <summary>
	/// Index into Input's touch list of the finger being tracked.
	/// </summary>
	int touchid;
	Rect BounderyRect = new Rect();

	GunHanddle gunHanddle;
	public Gun GunInst;
	void Start() {
		ZoomSlidebgClicking=false;
		if(GameObject.Find("SliderValue"))
		{GameObject.Find("SliderValue").GetComponent<GUIText>().text=string.Empty;}

		// Scaled from the 1280×800 layout: on a 1920×1080 screen the background becomes 141×494
		// pixels after integer division.
		SliderBG.pixelInset=new Rect(0,0, Screen.width*94/1280,Screen.height * 366/800);
		ZoomSliderTempBg.pixelInset=new Rect(0,0, Screen.width*94/1280,Screen.height * 366/800);
		SliderThumb.pixelInset=new Rect(0,0, Screen.width*126/1280,Screen.height * 34/800);
		BounderyRect=SliderBG.GetScreenRect();
		minY = SliderBG.GetScreenRect().yMin / Screen.height;
		// Subtracting the thumb height keeps the thumb's top edge inside the background at maxY.
		maxY = (SliderBG.GetScreenRect().yMax / Screen.height) - ((SliderThumb.GetScreenRect().yMax - SliderThumb.GetScreenRect().yMin) / Screen.height);
		outputValue = minLimit;
	}

	public bool ZoomSlidebgClicking;
	public GUITexture ZoomSliderTempBg;
	public GUIText OutPutValueText;
	void Update() {
		// The label shows rounded outputValue minus 30, so an outputValue of 40 reads "10x" while
		// ZoomAdjust receives 20.
		OutPutValueText.text=(Mathf.RoundToInt(outputValue)-30).ToString()+"x";
		OutPutValueText.fontSize=Screen.width/50;
		GunHanddle playerGun=GameObject.Find("Player").GetComponent<GunHanddle>();
		playerGun.ZoomAdjust(60-Mathf.RoundToInt(outputValue));

		if (Input.touchCount > 0) 
		{
			// A lifted earlier finger moves the tracked one down the touch list.
			if(touchid >= Input.touchCount)
				touchid = Input.touchCount - 1;
			// When several touches hit the thumb, the last one in the list becomes the tracked
			// finger.
			for(int tcount = 0; tcount < Input.touchCount; tcount++){
			Rect thumbBounderies = SliderThumb.GetScreenRect();
				if(thumbBounderies.Contains(Input.GetTouch(tcount).position))
				{
					canMove = true; 	
					touchid=tcount;
				}

			Rect zoomslidbg = ZoomSliderTempBg.GetScreenRect();
			if(zoomslidbg.Contains(Input.GetTouch(tcount).position))
			{
				TouchController touchController=GameObject.FindWithTag("MainCamera").GetComponent<TouchController>();
				if(touchController)
				{touchController.ZoomSlidebgClicking=true;}
				// A background touch is tracked only when no thumb drag is in progress.
				if(!canMove)
				touchid=tcount;
			}
			else if(tcount == 0)
				{
					// Only touch 0 being off the background clears the flag.
					TouchController touchController=GameObject.FindWithTag("MainCamera").GetComponent<TouchController>();
					touchController.ZoomSlidebgClicking=false;
			}
			

			// canMove stays set until the tracked touch ends or is cancelled, so a drag continues
			// outside the thumb.
			if(canMove == true){
				moveThumb(new Vector2(Input.GetTouch(touchid).position.x/Screen.width, Input.GetTouch(touchid).position.y/Screen.height));
				if(Input.GetTouch(touchid).phase == TouchPhase.Ended || Input.GetTouch(touchid).phase == TouchPhase.Canceled) {
					canMove = false;
					}
				}
				
			}
			
			
			
		}	
		
		
		}
	
		void moveThumb(Vector2 TouchPos) {
			
		SliderThumb.transform.position = new Vector3(SliderThumb.transform.position.x, Mathf.Clamp(TouchPos.y, minY, maxY), 4f);
		OutPutValueText.transform.position=new Vector3(OutPutValueText.transform.position.x, Mathf.Clamp(TouchPos.y+0.046f, minY+0.042f, maxY+0.042f), 25f);
		// The mapping is linear: with minLimit 30 and maxLimit 60, a thumb halfway along its range
		// gives 45, so the output shows 15.
		outputValue = minLimit + ((SliderThumb.transform.position.y - minY) / (maxY - minY)) * (maxLimit - minLimit);
		output.text = "OutPut : " + (60-Mathf.RoundToInt(outputValue)).ToString ();	
		}
	}
