/*
 * Runs the two-player photo-sorting round. Start resets ImageElement's shared upward force, gives
 * the playing characters their sprites and animators, and finds both spawners and score labels.
 * Update waits until neither spawner has images left to create, then starts EndGame and disables
 * itself. EndGame waits five seconds, gives a point to the higher score and loads Scores.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FotosManager : MonoBehaviour
{
    int Player1;
    int Player2;

    public GameObject player1Char;
    public GameObject player2Char;
    Text score1;
    Text score2;
    ImageCreators creator1;
    ImageCreators creator2;


    MrSingleton single;
    // Start is called before the first frame update
    void Start()
    {
        single = GameObject.Find("MrSingle").GetComponent<MrSingleton>();
        // addedGravity is static and is lowered by each handled image, so it must be reset at the
        // start of each round.
        ImageElement.addedGravity = 5.5f;
        bool player1Found = false;
        
        for(int i = 0; i < 6; i++)
        {
            // The first playing index becomes Player1, and each later playing index overwrites
            // Player2; with exactly two playing characters, Player2 is the second one.
            if(single.playingCharacters[i] && !player1Found)
            {
                Player1 = i;
                player1Char.GetComponent<SpriteRenderer>().sprite = single.sprites[Player1];
                player1Char.GetComponent<Animator>().runtimeAnimatorController = single.animators[Player1];
                player1Found = true;
            }
            else if(single.playingCharacters[i] && player1Found)
            {
                Player2 = i;
                player2Char.GetComponent<SpriteRenderer>().sprite = single.sprites[Player2];
                player2Char.GetComponent<Animator>().runtimeAnimatorController = single.animators[Player2];
            }
        }


        creator1 = GameObject.Find("Creator1").GetComponent<ImageCreators>();
        creator2 = GameObject.Find("Creator2").GetComponent<ImageCreators>();


        score1 = GameObject.Find("Score1").GetComponent<Text>();
        score2 = GameObject.Find("Score2").GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {
        if(creator1.TotalImg == 0 && creator2.TotalImg == 0)
        {
            StartCoroutine(EndGame());
            // Disabling the component stops Update, so EndGame starts only once; the coroutine
            // itself keeps running.
            enabled = false;
        }
    }

    IEnumerator EndGame()
    {
        yield return new WaitForSeconds(5);
        // A tie awards no point.
        if(int.Parse(score1.text) > int.Parse(score2.text))
        {
            single.points[Player1]++;
        }
        else if (int.Parse(score2.text) > int.Parse(score1.text))
        {
            single.points[Player2]++;
        }

        SceneManager.LoadScene("Scores");

    }
}
