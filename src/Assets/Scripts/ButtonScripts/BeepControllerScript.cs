using UnityEngine;

public class BeepControllerScript : MonoBehaviour
{
    private BeepManagerScript mManager;
    // Start is called before the first frame update
    void Start()
    {
        mManager = transform.parent.GetComponent<BeepManagerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Forwards a click to the BeepManagerScript on the parent object, which Start looks up.
    /// </summary>
    public void ChangeBeep()
    {
        mManager.changeBeep();
    }


}
