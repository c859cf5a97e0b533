/*
 * A falling image card that the player must sort. Start randomly makes it a temp or img item,
 * labels it with a title plus ".temp" or ".png", and picks a matching sprite. Each frame it is
 * pushed upward by the shared addedGravity. While it is inside OkArea, the owner's A button
 * accepts it and B discards it. A correct choice increments the linked score text, and each
 * handled card destroys itself and lowers addedGravity for the cards that follow. Reaching OutArea
 * destroys it without scoring.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ImageElement : MonoBehaviour
{
    public List<Sprite> tempImgs;
    public List<Sprite> Imgs;
    List<string> titles;
    public enum tipoDeImagen
    {
        temp,
        img
    }
    public tipoDeImagen mTipo;
    /// <summary>
    /// Amount taken off addedGravity for each handled card; after four cards it drops from 5.5 to
    /// 3.7.
    /// </summary>
    float delta = 0.45f;
    /// <summary>
    /// Static, so every card shares it and it carries over from card to card; FotosManager resets
    /// it to 5.5 each round.
    /// </summary>
    public static float addedGravity = 5.5f;

    TextMesh mText;
    public Text Score;
    public Color colorIn;
    public Color colorOut;

    public int number;

    // Start is called before the first frame update
    void Start()
    {
        titles = new List<string>();
        titles.Add("Vacations");
        titles.Add("Selfie");
        titles.Add("Portrait");
        titles.Add("Memories");
        titles.Add("Special");

        mText = GetComponentInChildren<TextMesh>();
        List<tipoDeImagen> temp = new List<tipoDeImagen>();
        temp.Add(tipoDeImagen.temp);
        temp.Add(tipoDeImagen.img);
         
        // Both types are equally likely; j first picks the title and is then reused as the sprite
        // index.
        int i = Random.Range(0, temp.Count);
        mTipo = temp[i];
        int j = Random.Range(0, titles.Count);
        switch (mTipo)
        {
            case tipoDeImagen.temp:
                mText.text = titles[j] + ".temp";
                j = Random.Range(0, tempImgs.Count);
                Debug.Log(j);
                GetComponent<SpriteRenderer>().sprite = tempImgs[j];
                break;
            case tipoDeImagen.img:
                mText.text = titles[j] + ".png";
                j = Random.Range(0, Imgs.Count);
                Debug.Log(j);
                GetComponent<SpriteRenderer>().sprite = Imgs[j];
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Rigidbody>().AddForce(addedGravity * Vector3.up);
    }


    private void OnTriggerStay(Collider collision)
    {
        switch (collision.transform.tag)
        {

            case ("OkArea"):
                mText.color = colorIn;
                // Input axes are named per player, so number 1 reads "ButtonA1" and each card
                // responds only to the controller of the spawner that created it.
                if (Input.GetAxis("ButtonA" + number) != 0 && mTipo == tipoDeImagen.img)
                {
                    Debug.Log(mText.text);
                    // The score exists only as the label's text and is parsed back to increment
                    // it.
                    int i = int.Parse(Score.text);
                    i++;
                    Score.text = i.ToString();
                    Destroy(gameObject);
                    addedGravity -= delta;
                }
                else if (Input.GetAxis("ButtonA" + number) != 0 && mTipo == tipoDeImagen.temp)
                {
                    Destroy(gameObject);
                    addedGravity -= delta;
                }

                if (Input.GetAxis("ButtonB" + number) != 0 && mTipo == tipoDeImagen.temp)
                {
                    int i = int.Parse(Score.text);
                    i++;
                    Score.text = i.ToString();
                    Destroy(gameObject);
                    addedGravity -= delta;
                }
                else if (Input.GetAxis("ButtonB" + number) != 0 && mTipo == tipoDeImagen.img)
                {
                    Destroy(gameObject);
                    addedGravity -= delta;
                }
                break;

            case ("OutArea"):
                Destroy(gameObject);
                break;

            default:
                break;
        }
    }

    private void OnTriggerExit(Collider collision)
    {
        mText.color = colorOut;
    }
}
