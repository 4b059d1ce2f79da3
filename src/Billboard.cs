/*
 * Turns this object every LateUpdate, after movement, so it faces the same way as the "Main
 * Camera" and its plane stays parallel to the view.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
    Camera m_Camera;

    void Start()
    {
        m_Camera = GameObject.Find("Main Camera").GetComponent<Camera>();
    }

    void LateUpdate()
    {
        transform.LookAt(transform.position + m_Camera.transform.rotation * Vector3.forward,
          m_Camera.transform.rotation * Vector3.up);
    }
}
