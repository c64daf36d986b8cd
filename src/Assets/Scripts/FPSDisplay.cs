/*
 * Tracks a smoothed frame time, and outside the developer version it hides the root Canvas from
 * OnGUI.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
	float deltaTime = 0.0f;

	// Update is called once per frame
	void Update ()
	{
		// Moves 10% of the way toward each new frame time, giving an exponential average.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}


    void OnGUI()
    {
		if (!GameEngine._DeveloperVersion )
		{
			 transform.root.GetComponent<Canvas>().enabled = false;
            return;
		}

        int w = Screen.width, h = Screen.height;

        float ms = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = fps.ToString("N0");
	}
}
