/*
 * One numpad key that toggles between its off and on materials when clicked and reports its state
 * by number to the NumpadManagerScript found by name.
 */
using UnityEngine;

public class NumpadSoloScript : MonoBehaviour
{
    public Material OnMaterial;
    public Material OffMaterial;
    NumpadManagerScript Manager;
    public int number;
    bool isOn;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<MeshRenderer>().material = OffMaterial;
        isOn = false;
        Manager = GameObject.Find("NumpadManager").GetComponent<NumpadManagerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ChangeColor()
    {
        if(isOn)
        {
            GetComponent<MeshRenderer>().material = OffMaterial;
            isOn = false;
        }
        else
        {
            GetComponent<MeshRenderer>().material = OnMaterial;
            isOn = true;
        }
        // Key number n maps to cell (n / 3, n % 3), so key 7 updates activeKeys[2, 1].
        Manager.UpdateActive(number,isOn);
    }
}
