using UnityEngine;

public class Numpad : MonoBehaviour
{
    public GameObject[] Squares;
    public Sprite onSprite;
    public Sprite offSprite;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows square i as on. i is row * 3 + column, from 0 to 8, and must be within Squares.
    /// </summary>
    public void setOn(int i)
    {
        Squares[i].GetComponent<SpriteRenderer>().sprite = onSprite;
    }
}
