using UnityEngine;

public class rotacion : MonoBehaviour
{
    [SerializeField] public Transform _objetivo;
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 differency = _objetivo.position - transform.position;
        Debug.DrawRay (transform.position, differency, Color.red);
        Quaternion targetRotation = Quaternion.LookRotation(differency);
        
        // With a factor of Time.deltaTime, about 0.016 at 60 fps, the object eases toward the
        // target rather than snapping.
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime);
    }
}
