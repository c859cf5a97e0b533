/*
 * Moves a player cursor with physics forces from the Horizontal and Vertical axes. On a fresh
 * Fire1 press, it raycasts forward and operates whichever panel control it hits. The hit object's
 * tag selects the component to call: numpad key, switch, dial or beep controller.
 */
using UnityEngine;

public class Clic : MonoBehaviour
{
    Rigidbody body;
    public float force;

    bool onClic = false;
    // Start is called before the first frame update
    void Start()
    {
        body = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        float ejeHorizontal = Input.GetAxis("Horizontal");
        float ejeVertical = Input.GetAxis("Vertical");

        body.AddForce(force * Vector3.right * ejeHorizontal + force * Vector3.up * ejeVertical);

        // onClic makes the click edge-triggered: one ray per press, and it is cleared only once
        // Fire1 returns to zero.
        if (Input.GetAxis("Fire1") != 0 && !onClic)
        {
            
            onClic = true;
            Debug.DrawLine(transform.position + new Vector3(-0.2f, 0.5f, 0), transform.forward * 90);
            RaycastHit hit;
            // The ray starts slightly left of and above the object's position and reaches 90
            // units.
            if(Physics.Raycast(transform.position + new Vector3(-0.2f, 0.5f, 0), transform.forward, out hit, 90))
            {
                switch(hit.collider.gameObject.transform.tag)
                {
                    case "Numpad":
                        hit.collider.GetComponent<NumpadSoloScript>().ChangeColor();
                        break;
                    case "Switch":
                        hit.collider.GetComponent<InterruptorSoloScript>().ChangeSwitch();
                        break;
                    case "Perilla":
                        hit.collider.GetComponent<PerillaSoloScript>().SwitchNumber();
                        break;
                    case "BeepControl":
                        hit.collider.GetComponent<BeepControllerScript>().ChangeBeep();
                        break;
                    default:
                        break;

                }
            }
        }
        if(onClic && Input.GetAxis("Fire1")==0)
        {
            onClic = false;
        }
    }
}
