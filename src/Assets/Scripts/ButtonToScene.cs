using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonToScene : MonoBehaviour
{
    public bool isActive;
    public string nextScene;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Loads nextScene only while isActive is set. ManageMenu sets that flag every frame.
    /// </summary>
    public void GoToNextScene()
    {
        if (isActive) {
            SceneManager.LoadScene(nextScene);
        }
    }
    // Update is called once per frame
    void Update()
    {


        }
}
