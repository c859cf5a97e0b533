using System.Collections.Generic;
using UnityEngine;

public class SlidersArray : MonoBehaviour
{
    public bool[] slidersArray;
    public List<GameObject> sliders;
    // Start is called before the first frame update
    void Start()
    {
        slidersArray = new bool[4];
        for (int i = 0; i < 4; i++)
        {
            // Each slider is down with a one-in-two chance. A true entry moves that slider one
            // unit down, so sliders needs at least four entries.
            slidersArray[i] = (Random.Range(0, 2) == 0);
            if (slidersArray[i])
            {
                sliders[i].transform.position = sliders[i].transform.position + 1f * Vector3.down;
            }



        }


    }

    // Update is called once per frame
    void Update()
    {

    }
}
