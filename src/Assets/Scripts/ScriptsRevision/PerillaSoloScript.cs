using UnityEngine;

public class PerillaSoloScript : MonoBehaviour
{
    TextMesh ScreenNum;
    public int id;
    private PerillaManagerScript mManager;
    // Start is called before the first frame update
    void Start()
    {
        ScreenNum = transform.GetChild(0).GetComponent<TextMesh>();
        mManager = transform.parent.GetComponent<PerillaManagerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SwitchNumber()
    {
        // The displayed text holds the value and must parse as an integer. The value wraps from 9
        // back to 0.
        int num = int.Parse(ScreenNum.text);
        num++;
        num %= 10;
        ScreenNum.text = num.ToString();
        mManager.UpdateInfo(id, num);
    }
}
