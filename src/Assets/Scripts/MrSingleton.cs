/*
 * Holds state shared across scenes: character sprites and animators, selected and playing flags,
 * points and the lobby's first-visit flag. Awake keeps the first instance alive across scene loads
 * and destroys later ones. Start allocates the six-slot arrays.
 */
using UnityEngine;

public class MrSingleton : MonoBehaviour
{
    public Sprite[] sprites;
    public RuntimeAnimatorController[] animators;

    public bool[] selectedPlayers;
    public bool[] playingCharacters;

    public bool lobbyFirstTime = true;

    public int[] points;
    public int[] scoreboard;

    private static MrSingleton _single;

    public static MrSingleton instance
    {
        get
        {
            return _single;
        }
    }

    void Awake()
    {
        // A duplicate destroys its own object, so the earlier instance and its data survive.
        if (_single != null && _single != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _single = this;
        }
        DontDestroyOnLoad(_single);
    }
    // Start is called before the first frame update
    void Start()
    {
        scoreboard = new int[6];
        points = new int[6];
        selectedPlayers = new bool[6];
        playingCharacters = new bool[6];

        for(int i = 0; i < 6; i++)
        {
            selectedPlayers[i] = false;
            playingCharacters[i] = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
