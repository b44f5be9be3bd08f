/*
 * Debug camera helper. Holding P saves a screenshot on every frame, each named after the seconds
 * since startup and rendered at ten times the resolution. Holding O disables this object's other
 * scripts and moves the camera to a top-down view 2000 units up.
 */
using UnityEngine;

public class Screenshoter : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKey(KeyCode.P))
        {
            Application.CaptureScreenshot(Time.realtimeSinceStartup+".jpg",10);
        }
        else if (Input.GetKey(KeyCode.O))
        {
            MonoBehaviour[] scripts = GetComponents<MonoBehaviour>();
            for (int i = 0; i < scripts.Length; i++)
            {
                Debug.Log(scripts[i].GetType().ToString());
                // Compares full type names, which match these bare names only when the class has
                // no namespace.
                if (scripts[i].GetType().ToString() != "Camera" && scripts[i].GetType().ToString() != "Screenshoter")
                {
                    scripts[i].enabled = false;
                }
            }
            GetComponent<Camera>().farClipPlane = 3000;
            transform.position = new Vector3(0, 2000, 0);
            transform.eulerAngles = new Vector3(90,0, 0);
        }
    }
}
