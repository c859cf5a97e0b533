using UnityEngine;

public class NumpadManagerScript : MonoBehaviour
{
    public bool[,] activeKeys;
    private GameObject[] NumpadObj;
    // Start is called before the first frame update
    void Start()
    {
        NumpadObj = GameObject.FindGameObjectsWithTag("Numpad");


        activeKeys = new bool[3,3];
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// i runs from 0 to 8 in row-major order; for example, 5 maps to row 1, column 2.
    /// </summary>
    public void UpdateActive(int i,bool value)
    {
        activeKeys[i / 3, i % 3] = value;
    }
}
