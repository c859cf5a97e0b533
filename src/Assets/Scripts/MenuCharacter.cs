using UnityEngine;
using UnityEngine.UI;

public class MenuCharacter : MonoBehaviour
{
    public int characterNumber;
    bool isClicked;
    public ManageMenu menu;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Image>().color = Color.black;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Toggles selection, with black for unselected and white for selected. Each toggle adds or
    /// removes the character in ManageMenu exactly once.
    /// </summary>
    public void OnClick()
    {
        isClicked = !isClicked;
        if (isClicked)
        {
            GetComponent<Image>().color = Color.white;
            menu.AddCharacter(gameObject);
        }
        else
        {
            GetComponent<Image>().color = Color.black;
            menu.RemoveCharacter(gameObject);
        }
    }
}
