using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Creditos : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Hide());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hides this object 15 seconds after Start. WaitForSeconds counts scaled time.
    /// </summary>
    IEnumerator Hide()
    {
        yield return new WaitForSeconds(15);
        gameObject.SetActive(false);
    }
}
