using UnityEngine;

public class SwitchManagerScript : MonoBehaviour
{
    public bool[] isUp;
    // Start is called before the first frame update
    void Start()
    {
        // Four switches, all up at the start to match the initial isUp of InterruptorSoloScript.
        // The index is each switch's id, from 0 to 3.
        isUp = new bool[4];
        for(int i = 0; i < 4; i++)
        {
            isUp[i] = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void UpdateInfo(int id,bool isUp)
    {
        this.isUp[id] = isUp;
    }
}
