using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Main menu: wires the quit button and the two song buttons to their actions.
/// </summary>
public class quitscript : MonoBehaviour
{
    public Button quitbutton;                               //kilepes gomb
    public Button vabank1button;                            //vabank-jatek betoltese
    public Button shamebutton;                              //shame-jatek betoltese

    private void Start()
    {
        quitbutton.GetComponent<Button>().onClick.AddListener(TaskOnClick);
        vabank1button.GetComponent<Button>().onClick.AddListener(TaskVabank);
        shamebutton.GetComponent<Button>().onClick.AddListener(TaskShame);
    }

    //a gombnyomasra kilepunk a jatekbol
    void TaskOnClick()
    {
        Debug.Log("You have clicked the button!");
        // Ignored in the editor; only closes a built player.
        Application.Quit();
    }


    //betoltjuk a vabank jatekot
    void TaskVabank()
    {
        // Scene names must match the scenes added to the build settings, or loading fails.
        SceneManager.LoadScene("vabank");
    }
    //betoltjuk a shame jatekot
    void TaskShame()
    {
        SceneManager.LoadScene("shame");
    }
}
