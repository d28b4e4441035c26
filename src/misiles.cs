/*
 * A coroutine started in Start spawns copies of the _misil prefab at this object's position and
 * rotation, one every _timer seconds, for _maxCounter rounds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class misiles : MonoBehaviour
{
    [SerializeField] private GameObject _misil;
    [SerializeField] private float _timer = .1f;
    private float timerCount = .4f;
    
    /// <summary>
    /// Counts spawned copies; it is serialized, so it starts from its Inspector value, not zero.
    /// </summary>
    [SerializeField] private int _counter;
    private int _maxCounter = 5000;
    
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Disparar_CR());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator Disparar_CR()
    {
        Debug.Log("inicio 7u7");
        for (int i = 0; i <_maxCounter; i++)
        {
            _counter = _counter + 1;
            Instantiate(_misil, transform.position, transform.rotation);
            
            // The first copy spawns before any wait; with 0.1 s and 5000 rounds the run lasts
            // about 500 seconds.
            yield return new WaitForSeconds(_timer);
        }
        Debug.Log("Fin del atentado");
    }
}
