using UnityEngine;

/// <summary>
/// Resets the scene.
/// </summary>
public class RCCResetScene : MonoBehaviour {

    // Update is called once per frame
    void Update(){

        // Reloads the current scene when R is released. Static fields keep their values.
        if (Input.GetKeyUp(KeyCode.R))
            Application.LoadLevel(Application.loadedLevel);
    }
}
