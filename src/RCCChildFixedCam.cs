using UnityEngine;

/// <summary>
/// Fixed child camera.
/// </summary>
public class RCCChildFixedCam : MonoBehaviour {

    /// <summary>
    /// This is hidden in the Inspector, so another script must assign it.
    /// </summary>
    [HideInInspector]
    public Transform player;

		void Update(){

        transform.LookAt(player);
    
    }

}
