/*
 * Bonus-scene button: pressing lowers its parent half a unit, and a release with under 50 pixels
 * of horizontal drift moves the background to y -10 and loads the bonus scene.
 */
using UnityEngine;

public class LevelBonus : MonoBehaviour {
    public GameObject bg;
    int touchOut;
    int touchIn;
    public void OnMouseDown()
    {
        touchIn = (int)Input.mousePosition.x;
        transform.parent.Translate(0, -0.5f, 0);
    }
    public void OnMouseUp()
    {
        if (Input.GetButtonUp("Fire1"))
        {
            touchOut = (int)Input.mousePosition.x;
            if (touchOut < touchIn + 50 && touchIn - 50 < touchOut)
            {
                Global.GamePosition = 1;
                Global.level = false;
                bg.transform.position = new Vector3(bg.transform.position.x, -10, bg.transform.position.z);
                Application.LoadLevel("level bonus");
            }
        }
        // Undoes the press offset on every release.
        transform.parent.Translate(0, 0.5f, 0);
    }
}
