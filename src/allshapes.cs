using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu script that opens the "allshapespage" scene when its assigned button is clicked.
/// </summary>
public class allshapes : MonoBehaviour
{
    public Button shapesbutton;
    // Start is called before the first frame update
    void Start()
    {
        shapesbutton.GetComponent<Button>().onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        SceneManager.LoadScene("allshapespage");
    }
}
