/*
 * Picks a random target BeepKind for the puzzle and writes a matching hint into the child
 * SoundDescription text; Blueprint compares blueprintBeep against the player's current beep.
 */
using UnityEngine;



public class SoundCheck : MonoBehaviour
{
    public BeepManagerScript.BeepKind blueprintBeep;
    // Start is called before the first frame update
    void Start()
    {
        // Integer Random.Range excludes 3, so each of the three cases is equally likely.
        int i = Random.Range(0, 3);
        TextMesh text = transform.Find("SoundDescription").GetComponent<TextMesh>();
        switch (i)
        {
            case 0:
                blueprintBeep = BeepManagerScript.BeepKind.low;
                text.text = "It should make a low beep";
                break;
            case 1:
                blueprintBeep = BeepManagerScript.BeepKind.shorter;
                text.text = "You have to hear a fast beeping";
                break;
            case 2:
                blueprintBeep = BeepManagerScript.BeepKind.musical;
                text.text = "Try until you hear a musical beep";
                break;
        }
    }
        

    // Update is called once per frame
    void Update()
    {
        
    }
}
