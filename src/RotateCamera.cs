using UnityEngine;

public class RotateCamera : MonoBehaviour {

    public Transform target;

    
    // Use this for initialization
    void Start () {
    }
    
    // Update is called once per frame
    void Update () {
    
    }
    void LateUpdate()
    {
		// Turns 0.6 degrees per frame, not per second, so orbit speed depends on the frame rate:
		// about 36 degrees a second at 60 fps.
		gameObject.transform.RotateAround(target.position, Vector3.up, 0.6f);
      
    }
}//End of RotateCamera
