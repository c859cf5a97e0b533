/*
 * Tracks which characters are selected on the menu and enables the start button only when at least
 * four are chosen. MenuCharacter toggles call AddCharacter and RemoveCharacter, which find the
 * object's index in players and set the same index in MrSingleton.selectedPlayers.
 */
using UnityEngine;

public class ManageMenu : MonoBehaviour
{
    public GameObject[] players;
    public MrSingleton single;
    public GameObject button;
    int activeChar;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This check runs every frame, so the button turns off again if the count falls below
        // four.
        if(activeChar >= 4)
        {
            button.GetComponent<ButtonToScene>().isActive = true;
        }
        else
        {
            button.GetComponent<ButtonToScene>().isActive = false;
        }
    }


    public void AddCharacter(GameObject ob)
    {
        for(int i=0; i < players.Length; i++)
        {
            if (players[i] == ob)
            {
                single.selectedPlayers[i] = true;
                activeChar++;
                Debug.Log("added");
            }
        }
    }

    public void RemoveCharacter(GameObject ob)
    {
        for(int i = 0; i < players.Length; i++)
        {
            if (players[i] == ob)
            {
                single.selectedPlayers[i] = false;
                activeChar--;
            }
        }
    }


}
