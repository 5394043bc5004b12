/*
 * Pushes this object's pose to the AkSoundEngine listener numbered listenerId, but only on frames
 * where its position, forward or up vector has changed.
 */
using UnityEngine;

public class AkListener : MonoBehaviour
{

    public int listenerId;

    private Vector3 m_Position;
    private Vector3 m_Top;
    private Vector3 m_Front;

    private void Update()
    {
        if (m_Position == transform.position && m_Front == transform.forward && m_Top == transform.up)
            return;
        m_Position = transform.position;
        m_Front = transform.forward;
        m_Top = transform.up;
        // The arguments go in this order: forward, up, position, then the listener id.
        AkSoundEngine.SetListenerPosition(transform.forward.x, transform.forward.y, transform.forward.z, transform.up.x, transform.up.y, transform.up.z, transform.position.x, transform.position.y, transform.position.z, (uint)listenerId);
    }



}
