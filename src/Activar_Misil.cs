/*
 * E hides the assigned object and R shows it again, checked each frame.
 */
using UnityEngine;

public class Activar_Misil : misiles
{
    public GameObject objectToActiveAndDesactivate;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E))
        {
            objectToActiveAndDesactivate.SetActive(false);
        }if (Input.GetKeyDown(KeyCode.R))
        {
            // This check runs after the E check, so pressing both keys in one frame leaves the
            // object active.
            objectToActiveAndDesactivate.SetActive(true);
        }
    }
}
