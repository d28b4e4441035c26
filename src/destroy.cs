/*
 * Removes this object after _timeLife seconds, or at once with an explosion when it touches
 * something tagged "player".
 */
using UnityEngine;

public class destroy : MonoBehaviour
{
    [SerializeField]
    public float _timeLife;
    public GameObject _explosionEffect;
    void Start()
    {
        Destroy(gameObject, _timeLife);
    }

    private void OnTriggerEnter(Collider other)
    {
        // The tag comparison is case-sensitive, so "Player" does not match.
        if (other.tag == "player")
        {
            Instantiate(_explosionEffect, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
