using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu script that returns to the "main_screen" scene when its assigned button is clicked.
/// </summary>
public class backscript : MonoBehaviour
{
    public Button backbutton;
    // Start is called before the first frame update
    void Start()
    {
        backbutton.GetComponent<Button>().onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        Debug.Log("You have clicked the button!");
        SceneManager.LoadScene("main_screen");
    }
}
