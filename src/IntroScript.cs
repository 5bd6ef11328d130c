/*
 * Runs the intro tutorial as a chain of on-screen steps: an opening target card with a Next
 * button, a swipe hint, a zoom button, a zoom slider and a shoot button. Each step appears only
 * after the previous one is tapped. Start scales every GUITexture to the screen and hides
 * everything except the opening card and the Next button. Update tests each new touch against
 * whichever button is enabled, so the enabled flags hold the tutorial's state. When
 * mysc.Status.ForTheIntroLevelAnimDead turns true, the next scene loads four seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class IntroScript : MonoBehaviour
{
    public GunHanddle gunHanddle;

    public GUITexture NextBtn;
    public GUITexture ZoomBtn;
    public GUITexture SliderBtn;
    public GUITexture SliderBg;
    public GUITexture ShootBtn;
    public GUITexture KillDeerTex;
    public GUITexture ZoomHelp;
    public GUITexture SliderHelp;
    public GUITexture ShootHelp;
    public GUITexture TouchHelp;
    public GameObject Gun;
    public GameObject Hands;
    public Gun GunInst;
    public bool IsClickedNextbtn;

    public GUIText KillDeerText;
    public GUIText TouchHelpText;
    public GUIText ShootHelpText;
    public GUIText SliderHelpText;
    public GUIText ZoomHelpText;

    public GUITexture SwipeTex;
    public GUITexture ZoomTex;
    public GUITexture SlideTex;
    public GUITexture ShootTex;

    /// <summary>
    /// Reference layout size that GuiTextureSizer scales the pixel sizes passed to it against.
    /// </summary>
    private float buildTexPageWidth = 1280;
    private float buildTexPageHeight = 800;

    // Use this for initialization
    void Start()
    {
        GuiTextureSizer(SwipeTex, 116, 152);
        GuiTextureSizer(ZoomTex, 116, 152);
        GuiTextureSizer(SlideTex, 120, 116);
        GuiTextureSizer(ShootTex, 116, 152);

        GuiTextureSizer(ZoomBtn, 200, 200);
        GuiTextureSizer(ShootBtn, 200, 200);
        GuiTextureSizer(NextBtn, 280, 84);
        GuiTextureSizer(KillDeerTex, 927, 270);
        GuiTextureSizer(ZoomHelp, 700, 214);
        GuiTextureSizer(SliderHelp, 927, 270);
        GuiTextureSizer(ShootHelp, 700, 214);
        GuiTextureSizer(TouchHelp, 927, 270);

        IsClickedNextbtn = false;
        // Needs an object tagged Gun with a Gun component in the scene, or this throws before the
        // rest of setup runs.
        GunInst = GameObject.FindWithTag("Gun").GetComponent<Gun>();
        Gun.gameObject.SetActive(false);
        Hands.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
        NextBtn.enabled = true;
        KillDeerTex.enabled = true;
        // Font size tracks screen width: a 1280 pixel wide screen gives size 32.
        KillDeerText.fontSize = Screen.width / 40;
        KillDeerText.text = "Let’s start and focus on your first target.\nKill 1 Gazzle.";
        ZoomBtn.enabled = false;
        SliderBtn.enabled = false;
        SliderBg.enabled = false;
        ShootBtn.enabled = false;
        TouchHelpText.enabled = false;
        ShootHelpText.enabled = false;
        SliderHelpText.enabled = false;
        ZoomHelpText.enabled = false;

        SwipeTex.enabled = false;
        ZoomTex.enabled = false;
        SlideTex.enabled = false;
        ShootTex.enabled = false;

        TouchHelpText.fontSize = Screen.width / 40;
        TouchHelpText.text = "Swipe your finger across the screen \nto move the camera.";
        ShootHelpText.fontSize = Screen.width / 40;
        ShootHelpText.text = "Tap to shoot the target.";
        SliderHelpText.fontSize = Screen.width / 40;
        SliderHelpText.text = "Use the zoom slider for a close \ninsight mode.";
        ZoomHelpText.fontSize = Screen.width / 40;
        ZoomHelpText.text = "Tap to zoom.";

        TouchHelp.enabled = false;
        ZoomHelp.enabled = false;
        SliderHelp.enabled = false;
        ShootHelp.enabled = false;
    }

    /// <summary>
    /// Called half a second after Next is tapped; until then a mouse press cannot dismiss the swipe
    /// hint.
    /// </summary>
    void MakeIsclickNextTrue()
    {
        IsClickedNextbtn = true;
    }
    /// <summary>
    /// Fourth step, invoked one second after the swipe hint is dismissed.
    /// </summary>
    void MakeZoomHelpTrue()
    {
        ZoomBtn.enabled = true;
        ZoomHelp.enabled = true;
        ZoomHelpText.enabled = true;
        ZoomTex.enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // The swipe hint closes on any press once it is showing and the delay after Next has
            // passed; the press position is not checked.
            if (TouchHelp.isActiveAndEnabled && IsClickedNextbtn)
            {
                Debug.Log("touch help is done");
                TouchHelp.enabled = false;
                TouchHelpText.enabled = false;
                SwipeTex.enabled = false;

                Invoke("MakeZoomHelpTrue", 1);
            }
        }

        if (Input.touchCount > 0)
        {
            // Every touch that began this frame is checked against all four buttons, and a button
            // only reacts while it is enabled, which keeps the steps in order.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch t = Input.GetTouch(i);
                if (t.phase == TouchPhase.Began)
                {
                    if (NextBtn.GetScreenRect().Contains(t.position) && NextBtn.isActiveAndEnabled)
                    {
                        Gun.gameObject.SetActive(true);
                        Hands.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
                        NextBtn.enabled = false;
                        KillDeerTex.enabled = false;
                        KillDeerText.enabled = false;

                        TouchHelp.enabled = true;
                        TouchHelpText.enabled = true;
                        SwipeTex.enabled = true;
                        // IsClickedNextbtn only turns true half a second later, so the swipe hint
                        // stays up for at least that long.
                        Invoke("MakeIsclickNextTrue", 0.5f);
                    }

                    if (ZoomBtn.GetScreenRect().Contains(t.position) && ZoomBtn.isActiveAndEnabled)
                    {
                        // Tapping zoom swaps its hint for the slider hint and enables the slider
                        // button.
                        gunHanddle.Zoom();
                        ZoomBtn.enabled = false;
                        ZoomHelp.enabled = false;
                        ZoomHelpText.enabled = false;
                        ZoomTex.enabled = false;
                        SliderBtn.enabled = true;
                        SliderBg.enabled = true;
                        SliderHelp.enabled = true;
                        SliderHelpText.enabled = true;
                        SlideTex.enabled = true;
                    }

                    // A tap on the slider button only moves the tutorial on to the shoot step; no
                    // zoom level is changed here.
                    if (SliderBtn.GetScreenRect().Contains(t.position) && SliderBtn.isActiveAndEnabled)
                    {
                        SliderHelp.enabled = false;
                        SliderHelpText.enabled = false;
                        SlideTex.enabled = false;
                        ShootBtn.enabled = true;
                        ShootHelp.enabled = true;
                        ShootHelpText.enabled = true;
                        ShootTex.enabled = true;
                    }

                    if (ShootBtn.GetScreenRect().Contains(t.position) && ShootBtn.isActiveAndEnabled)
                    {
                        // The shoot button stays enabled after this, so later taps keep calling
                        // Shoot.
                        gunHanddle.Shoot();
                        ShootHelp.enabled = false;
                        ShootHelpText.enabled = false;
                        ShootTex.enabled = false;
                    }
                }
            }
        }

        // The flag is cleared once the load is queued, so it is queued once.
        if (mysc.Status.ForTheIntroLevelAnimDead)
        {
            // The four second delay lets the scene keep running before LevelCompleteBefore is
            // loaded.
            Invoke("LoadLevelComplete", 4f);
            mysc.Status.ForTheIntroLevelAnimDead = false;
        }
    }

    void LoadLevelComplete()
    {
        Application.LoadLevel("LevelCompleteBefore");
    }

    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        // Width and height are scaled separately, so on a 1920 by 1080 screen a 280 by 84 texture
        // becomes 420 by 113.4 pixels; the inset starts at the object's position with no offset.
        guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
