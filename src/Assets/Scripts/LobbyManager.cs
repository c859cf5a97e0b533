/*
 * Drives the lobby between minigames as a chain of coroutines. Start clears the playing flags,
 * gives each selected character a weight of 6, shows only the selected characters and queues three
 * coroutine names. Update starts the next name whenever isDone is true. Each coroutine clears
 * isDone on entry and sets it when finished, so they run one after another. Together they type the
 * dialogue, pick a minigame at random, draw the players, place them at the spawners and load the
 * minigame scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LobbyManager : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject[] players;
    public List<GameObject> spawners;

    MrSingleton single;

    /// <summary>
    /// lobbyFirstTime is read and then cleared on the shared object, so only the first lobby visit
    /// of a session gets the long introduction.
    /// </summary>
    bool firstTime;
    public Text virusDialogue;
    bool isDone;
    bool is2Player;

    public int player1;
    public int player2;

    /// <summary>
    /// Draw weight for each character; an unselected character has weight 0 and can never be drawn.
    /// </summary>
    int[] probabilities;

    enum MinigamesID
    {
        Temp,
        Rules
    }

    MinigamesID nextGame;
    void Start()
    {
        single = GameObject.Find("MrSingle").GetComponent<MrSingleton>();
        // Flags from the previous minigame are cleared so that SendToNextScene marks only the new
        // players.
        for(int i = 0; i < 6; i++)
        {
            single.playingCharacters[i] = false;
        }
        probabilities = new int[6];
        for(int i = 0; i < 6; i++)
        {
            if (single.selectedPlayers[i])
            {
                probabilities[i] = 6;
            }
            else
            {
                probabilities[i] = 0;
            }
        }

        isDone = true;

        firstTime = single.lobbyFirstTime;
        single.lobbyFirstTime = false;

        for(int i = 0; i < 6; i++)
        {
            players[i].gameObject.SetActive(single.selectedPlayers[i]);
        }
        // The names are passed to StartCoroutine(string), which finds the coroutine method by name
        // on this component; the queue order is the run order.
        mCoroutines = new Queue<string>();
        mCoroutines.Enqueue("VirusDialogue");
        mCoroutines.Enqueue("ChooseGame");
        mCoroutines.Enqueue("ChoosePlayers");
        
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(mCoroutines.Count);
        // isDone gates the queue; without it Update would start all three coroutines in
        // consecutive frames, and their texts would overwrite each other.
        if(isDone && mCoroutines.Count> 0)
        {
            StartCoroutine(mCoroutines.Dequeue());
        }
    }

    IEnumerator VirusDialogue()
    {
        isDone = false;

        
        string dialogue;
        if(firstTime)
        {
            dialogue = "Helloooooo, I'm so glad you're here, nobody has come around since i infected these circuits. But now you're here and we'll have lots of fun. I know you came here to repair the mess i've made, but i think we can find some fun in all of these. Get ready because these is a challenge and the best fixibot wins. Let's start!!";
        }
        else
        {
            dialogue = "We'll done ya'll, now let's see what's the next challenge";
        }
        
        virusDialogue.text = "";
        // Typewriter effect: one character is appended every 0.02 s, then the full text stays for
        // four seconds.
        for(int i = 0; i < dialogue.Length; i++)
        {
            virusDialogue.text += dialogue[i];
            yield return new WaitForSeconds(0.02f);
        }
        yield return new WaitForSeconds(4);

        isDone = true;

    }
    
    IEnumerator ChooseGame()
    {
        isDone = false;
        string dialogue = "It's time to choose a minigame for you";
        virusDialogue.text = "";
        
        for(int i =0; i < dialogue.Length; i++)
        {
            virusDialogue.text += dialogue[i];
            yield return new WaitForSeconds(0.05f);
        }

        yield return new WaitForSeconds(4);
        
        virusDialogue.text = "";

        for(int i=0; i<3; i++)
        {
            virusDialogue.text += ". ";
            yield return new WaitForSeconds(1f);
        }
        virusDialogue.text += "The game will be ";

        // The integer range excludes 2, so each minigame has an even chance; TEMP DELETION uses
        // two players and FOLLOW THE RULES uses one.
        int random = Random.Range(0, 2);

        switch (random)
        {
            case 0:
                virusDialogue.text += "TEMP DELETION";
                nextGame = MinigamesID.Temp;
                is2Player = true;
                break;
            case 1:
                virusDialogue.text += "FOLLOW THE RULES";
                nextGame = MinigamesID.Rules;
                is2Player = false;
                break;
        }

        yield return new WaitForSeconds(3);

        isDone = true;

    }

    IEnumerator ChoosePlayers()
    {
        isDone = false;

        string dialogue = "And the lucky players are: ";
        virusDialogue.text = "";
        
        for (int i = 0; i < dialogue.Length; i++)
        {
            virusDialogue.text += dialogue[i];
            yield return new WaitForSeconds(0.05f);
        }

        yield return new WaitForSeconds(4);

        virusDialogue.text = "";

        dialogue = "YOU";

        // Each selected index appears six times in the pool; with selections 0, 2 and 5 the pool
        // has 18 entries, and each character has a one-in-three chance.
        List<int> temp = new List<int>();
        for(int i=0; i < 6; i++)
        {
            for(int j=0; j < probabilities[i]; j++)
            {
                temp.Add(i);
            }
        }

        player1 = temp[Random.Range(0, temp.Count)];
        if(is2Player)
        {


            // Player 2 is redrawn until it differs from player 1.
            do
            {
                temp.Clear();
                for (int i = 0; i < 6; i++)
                {
                    for (int j = 0; j < probabilities[i]; j++)
                    {
                        temp.Add(i);
                    }
                }
                player2 = temp[Random.Range(0, temp.Count)];
            }
            while (player1 == player2); 
        }

        players[player1].transform.position = spawners[0].transform.position;
        
        if(is2Player)
        {
            players[player2].transform.position = spawners[1].transform.position;
        }

        for (int i = 0; i < dialogue.Length; i++)
        {
            virusDialogue.text += dialogue[i];
            yield return new WaitForSeconds(0.05f);
        }
        
        yield return new WaitForSeconds(2);
        dialogue = ", Ready, 'cause here we go!!";
        
        for (int i = 0; i < dialogue.Length; i++)
        {
            virusDialogue.text += dialogue[i];
            yield return new WaitForSeconds(0.05f);
        }
        
        yield return new WaitForSeconds(3);
        
        isDone = true;
        SendToNextScene();
    }

    Queue<string> mCoroutines;






    public void SendToNextScene()
    {
        // Marks the chosen characters as playing so the minigame scene can read them from the
        // shared MrSingleton.
        single.playingCharacters[player1] = true;
        if(is2Player)
        {
            single.playingCharacters[player2] = true;
        }
        switch (nextGame)
        {
            case MinigamesID.Temp:
                SceneManager.LoadScene("Photos");
                
                break;
            case MinigamesID.Rules:
                SceneManager.LoadScene("Rules");
                break;

        }
        
    }
}
