/*
 * Keeps this object at the offset from playercube measured at Start, reapplied after the cube
 * moves each frame.
 */
using UnityEngine;

public class FollowCam : MonoBehaviour
{
    public GameObject playercube;
    private Vector3 offset;

    private void Start()
    {
        offset = transform.position - playercube.transform.position;
    }

    private void LateUpdate()
    {
        transform.position = playercube.transform.position + offset;
    }
}
