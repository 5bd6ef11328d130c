/*
 * At start, spreads the Buttons across the orthographic camera's view. It works out half the view
 * width (orthographicSize times the aspect ratio) and starts one offset in from the left edge.
 * From there it steps right by an equal share of the full width.
 */
using UnityEngine;

public class UiAdjust : MonoBehaviour
{
    private float CamWidth;
    private float CurPos;
    private float Division;
    public GameObject[] Buttons;
    public float offset;
    public float OffseValue;
    public int NoOfButtons;

    private void Start()
    {
        CamWidth = Camera.main.orthographicSize * Screen.width / Screen.height;
        Debug.Log(Camera.main.orthographicSize * Screen.width / Screen.height);
        Debug.Log(Camera.main.orthographicSize * Screen.width / Screen.height / NoOfButtons);
        offset = CamWidth * OffseValue;
        // For example, with CamWidth 8 and NoOfButtons 4, the full width is 16 and each step is 4.
        Division = (CamWidth / NoOfButtons) * 2;

        CurPos = -CamWidth + offset;




        for (int i = 0; i < Buttons.Length; i++)
        {
            Buttons[i].transform.position = new Vector3(CurPos, Buttons[i].transform.position.y, Buttons[i].transform.position.z);


            Buttons[0].transform.position = new Vector3(-Camera.main.orthographicSize * Screen.width / Screen.height + offset, Buttons[0].transform.position.y, Buttons[0].transform.position.z);

            CurPos = CurPos + Division;



        }

    }

    private void Update()
    {
    }
}
