using UnityEngine;

/// <summary>
/// Keeps its camera distance away from LookAt, on the side where it stands, looking at it.
/// centerObj (the scene's centre) and distaciaCemter are set and read by FrameGenerator.
/// </summary>
public class orbit_camera : MonoBehaviour {

    public float distance;
    public Transform centerObj;
    public Transform LookAt;
    public float distaciaCemter;

    void Update()
    {
        Vector3 side = (transform.position - LookAt.position).normalized;
        transform.position = LookAt.position + side * distance;
        transform.rotation = Quaternion.LookRotation(-side);
    }
}
