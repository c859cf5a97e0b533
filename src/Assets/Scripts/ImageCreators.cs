/*
 * Spawns a fixed number of image prefabs above itself, one at a time, after a random delay of up
 * to one second and only while its trigger volume is clear. Each spawned ImageElement receives
 * this spawner's score label and player number.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageCreators : MonoBehaviour
{
    public GameObject imgPrefab;
    bool isClear = true;
    public Text mScore;
    public int TotalImg = 20;
    float timeLimit;
    float elapsedTime;

    public int playerNumber;
    // Start is called before the first frame update
    void Start()
    {
        
        timeLimit = Random.Range(0f, 1f);

        mScore.text = 0.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // isClear is cleared after each spawn and by OnTriggerStay and set again by OnTriggerExit,
        // so a new image waits until the previous one has left the trigger.
        if (TotalImg > 0 && isClear)
        {
            if (elapsedTime >= timeLimit)
            {
                float x = Random.Range(-3f, 3f);
                // The spawn point is 2 units above the spawner and up to 3 units to either side.
                GameObject temp = Instantiate(imgPrefab, transform.position + 2 * Vector3.up + x * Vector3.right, Quaternion.identity);

                temp.GetComponent<ImageElement>().Score = mScore;
                temp.GetComponent<ImageElement>().number = playerNumber;

                TotalImg -= 1;
                elapsedTime = 0;
                timeLimit = Random.Range(0f, 1f);
                isClear = false;
            }
            else
            {
                elapsedTime += Time.deltaTime;
            }

        }

    }


    private void OnTriggerExit(Collider collision)
    {
        isClear = true;
    }

    private void OnTriggerStay(Collider other)
    {
        isClear = false;
    }

}
