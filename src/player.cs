using UnityEngine;

public class player : MonoBehaviour
{
    public float speed; //velocidad de movimiento
    public float rotationSpeed; //velocidad de rotacion
    
    void Update()
    {
        float X = Input.GetAxis("Horizontal"); //guardar la direccion en el eje X
        float Z = Input.GetAxis("Vertical"); //guardar la direccion en el eje Z

        Vector3 direccionMovimiento = new Vector3(X, 0, Z); //le damos la movilidad al player en cada eje

        // Keeps diagonal input from moving faster than a single axis; (1,0,1) becomes length 1.
        direccionMovimiento.Normalize(); //normalizador de velocidad

       transform.position = transform.position + direccionMovimiento * speed * Time.deltaTime; //direccion 
       

       // LookRotation of a zero vector has no facing, so turning is skipped while idle.
       if (direccionMovimiento != Vector3.zero)
       {
           transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direccionMovimiento),
               rotationSpeed * Time.deltaTime);
       }
       
    }
}
