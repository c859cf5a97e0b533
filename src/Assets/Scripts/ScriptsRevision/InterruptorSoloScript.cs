/*
 * A single switch that flips isUp when clicked, reports the new state to the parent
 * SwitchManagerScript under its id, and eases toward its up or down position each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InterruptorSoloScript : MonoBehaviour
{

    public bool isUp;
    public int id;

    Vector3 pos1;
    Vector3 pos2;

    bool start;

    private SwitchManagerScript mManager;
    // Start is called before the first frame update
    void Start()
    {
        isUp = true;
        StartCoroutine(waitToLoad());
        mManager = transform.parent.GetComponent<SwitchManagerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        if (start)
        {
            if (isUp)
            {
                // A Lerp factor of 0.05 moves 5% of the remaining distance each frame, which eases
                // the switch into place.
                transform.position = Vector3.Lerp(transform.position, pos1, 0.05f);
            }
            if (!isUp)
            {
                transform.position = Vector3.Lerp(transform.position, pos2, 0.05f);
            }
        }


    }

    public void ChangeSwitch()
    {
        isUp = !isUp;
        mManager.UpdateInfo(id, isUp);
    }

    /// <summary>
    /// The rest positions are captured after two seconds, and the switch stays still until then;
    /// the down position is 0.6 lower and 1.4 back along z.
    /// </summary>
    IEnumerator waitToLoad()
    {
        yield return new WaitForSeconds(2);
        pos1 = transform.position;
        pos2 = transform.position + new Vector3(0, -0.6f, -1.4f);
        start = true;

    }
}
