/*
 * Homes this object onto a target each frame, turning gradually toward it while always moving
 * along its own forward axis.
 */
using UnityEngine;

public class Misil : MonoBehaviour
{
    [SerializeField] private Transform m_objetivo;
    [SerializeField] private float m_velocidad;
    [SerializeField] private float m_seguimiento;

    private void Update()
    {
        Quaternion targetRotation = Quaternion.LookRotation(m_objetivo.position - transform.position);
        // The blend factor is m_seguimiento times the frame time, so 2 at 0.02 s turns 4% of the
        // remaining angle this frame.
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, m_seguimiento* Time.deltaTime);
        //DIRECCION
        transform.Translate(Vector3.forward * Time.deltaTime *m_velocidad);
    }
}
