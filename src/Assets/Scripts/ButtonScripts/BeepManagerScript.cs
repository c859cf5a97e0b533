/*
 * Plays a looping beep whose clip and repeat interval depend on the selected BeepKind. Start picks
 * a random kind. Update replays the clip each time the accumulated frame time reaches the
 * interval. changeBeep cycles low, shorter, musical and back to low, swapping the clip and
 * interval to match. currentBeep is public so other scripts can compare it against a target kind.
 */
using UnityEngine;

public class BeepManagerScript : MonoBehaviour
{
    public enum BeepKind
    {
        low,
        shorter,
        musical
    }
    public BeepKind currentBeep;
    /// <summary>
    /// Seconds between plays, kept in step with currentBeep: 1 for low, 0.4 for shorter and 1.8 for
    /// musical.
    /// </summary>
    private float timeToBeep=1;
    private float elapsedTime;
    private AudioSource mAudio;
    public AudioClip lowBeep;
    public AudioClip shortBeep;
    public AudioClip musicalBeep;
    // Start is called before the first frame update
    void Start()
    {
        mAudio = GetComponent<AudioSource>();
        // With integer bounds, Random.Range excludes the upper bound, so this yields 0, 1 or 2,
        // one case for each BeepKind.
        switch (Random.Range(0, 3))
        {
            case 0:
                timeToBeep = 1;
                mAudio.clip = lowBeep;
                currentBeep = BeepKind.low;
                break;
            case 1:
                timeToBeep = 0.4f;
                mAudio.clip = shortBeep;
                currentBeep = BeepKind.shorter;
                break;
            case 2:
                timeToBeep = 1.8f;
                mAudio.clip = musicalBeep;
                currentBeep = BeepKind.musical;
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // When elapsed time reaches the interval, the clip restarts and the timer resets; with
        // shorter, at 0.4 s, the clip plays about two and a half times per second.
        if (elapsedTime >= timeToBeep)
        {
            mAudio.Play();
            Debug.Log("Sound");
            elapsedTime = 0;

        }
        else
        {
            elapsedTime += Time.deltaTime;
        }
    }

    public void changeBeep()
    {
        if (currentBeep == BeepKind.low)
        {
            currentBeep = BeepKind.shorter;
        }
        else if (currentBeep == BeepKind.shorter)
        {
            currentBeep = BeepKind.musical;
        }
        else if (currentBeep == BeepKind.musical)
        {
            currentBeep = BeepKind.low;
        }

        // The interval and clip are set from the kind produced by the cycle step above.
        switch (currentBeep)
        {
            case BeepKind.low:
                timeToBeep = 1;
                mAudio.clip = lowBeep;
                break;
            case BeepKind.shorter:
                timeToBeep = 0.4f;
                mAudio.clip = shortBeep;
                break;
            case BeepKind.musical:
                timeToBeep = 1.8f;
                mAudio.clip = musicalBeep;
                break;
        }
    }
}
