using UnityEngine;

public class PerillaManagerScript : MonoBehaviour
{
    public int[] screenNumber;
    // Start is called before the first frame update
    void Start()
    {
        // All three dials start at 1. Each entry is set by the dial whose id matches its index.
        screenNumber = new int[3];
        for(int i = 0; i < 3; i++)
        {
            screenNumber[i] = 1;
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void UpdateInfo(int id, int number)
    {
        screenNumber[id] = number;
    }
}
