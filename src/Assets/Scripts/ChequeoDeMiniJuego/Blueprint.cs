/*
 * Builds a random target setup for the panel puzzle and checks each frame whether the player's
 * panel matches it. Start randomises a 3x3 key pattern and lights it on a child Numpad display.
 * Update reads that display back, then compares the beep kind, numpad keys, dial digits and switch
 * positions against the SoundCheck, Password and SlidersArray children. A full match gives a point
 * to each playing character in the shared MrSingleton and loads Scores; so does running out the
 * 90-second limit.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Blueprint : MonoBehaviour
{
    private bool[,] blueprintNumpad;
    private Numpad visualNumpad;
    private float timeLimit = 90;
    private float elapsedTime;
    public NumpadManagerScript numpad;
    public BeepManagerScript beep;
    public PerillaManagerScript perilla;
    public SwitchManagerScript slider;

    MrSingleton single;
    // Start is called before the first frame update
    void Start()
    {
        single = GameObject.Find("MrSingle").GetComponent<MrSingleton>();
        blueprintNumpad = new bool[3, 3];
        visualNumpad = transform.GetChild(0).GetComponent<Numpad>();
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                // Each key has an even chance of being on; cell (i, j) maps to display square i *
                // 3 + j, so (1, 2) is square 5.
                blueprintNumpad[i, j] = (Random.Range(0, 2) == 0);
                if (blueprintNumpad[i, j])
                {
                    visualNumpad.setOn(i * 3 + j);
                }
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (elapsedTime >= timeLimit)
        {
            SceneManager.LoadScene("Scores");

        }
        else
        {
            bool[,] numpadKeys = new bool[3, 3];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // The expected pattern is recovered by testing which display squares show the
                    // on sprite, so it relies on setOn having run in Start.
                    numpadKeys[i, j] = transform.GetComponentInChildren<Numpad>().Squares[i * 3 + j].GetComponent<SpriteRenderer>().sprite == transform.GetComponentInChildren<Numpad>().onSprite;
                }
            }
            //Revisa si los datos del numpad son correctos
            if (beep.currentBeep == transform.Find("Beep").GetComponent<SoundCheck>().blueprintBeep
                && numpad.activeKeys.Cast<bool>().SequenceEqual(numpadKeys.Cast<bool>())
                && perilla.screenNumber.SequenceEqual(transform.GetComponentInChildren<Password>().password)
                && slider.isUp.SequenceEqual(transform.GetComponentInChildren<SlidersArray>().slidersArray))
            {
                for (int i = 0; i < 6; i++)
                {
                    // Only characters flagged as playing in the lobby gain a point.
                    if (single.playingCharacters[i])
                    {
                        single.points[i]++;
                    }
                    SceneManager.LoadScene("Scores");
                }
            }

            elapsedTime += Time.deltaTime;
        }
    }
}
