using UnityEngine;

public class PreloadingScreenToMain : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // LoadLevel replaces the current scene, so this runs once on Start.
        Application.LoadLevel("GameScene");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
