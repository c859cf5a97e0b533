using UnityEngine;

public class Password : MonoBehaviour
{
    public int[] password;
    // Start is called before the first frame update
    void Start()
    {
        // Three random digits from 0 to 9, shown joined together; for example 4, 0, 7 displays as
        // "407".
        password = new int[3];
        TextMesh screenText = transform.Find("Number").GetComponent<TextMesh>();
        screenText.text = "";
        for(int i = 0; i <3; i++)
        {
            password[i] = Random.Range(0, 10);
            screenText.text += password[i];
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
