/*
 * Level-select button: pressing lowers its parent half a unit and records pointer x. Releasing
 * raises it back and, for a tap on an unlocked, selected level, moves the background away and
 * loads that level's scene.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
    public GameObject bg;
    public int NumLevel;
    public GameObject Block;

    public static bool touchLevel;
    int touchOut;
    int touchIn;

    public void OnMouseDown()
    {
        touchLevel = true;
        touchIn = (int)Input.mousePosition.x;
        transform.parent.Translate(0, -0.5f, 0);
    }
    public void Update()
    {
        // Saved progress 3 removes the lock block for levels up to 4.
        if (NumLevel - 1 <= PlayerPrefs.GetInt("LevelSave")) Destroy(Block);
    }
    public void OnMouseUp()
    {
        touchLevel = false;
        if (Input.GetButtonUp("Fire1"))
        {
            touchOut = (int)Input.mousePosition.x;
            // A tap means less than 50 pixels of horizontal drift: a press at 200 accepts a
            // release from 151 to 249.
            if (touchOut < touchIn + 50 && touchIn - 50 < touchOut
                && name == ("boxColor" + NumLevel) && Global.TextLevel == NumLevel
                && Global.level == true && NumLevel <= PlayerPrefs.GetInt("LevelSave") + 1)
            {
                Global.GamePosition = 2;
                Global.level = false;
                bg.transform.position = new Vector3(bg.transform.position.x, -10, bg.transform.position.z);
                Application.LoadLevel("level " + NumLevel);
            }
        }
        transform.parent.Translate(0, 0.5f, 0);
    }
}
