/*
 * Displays the correct and wrong hit counters, which other scripts increment, in a UI text
 * refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class correctwrong : MonoBehaviour
{
    public int total_correct;
    public int total_wrong;
    public Text text;


    void Start()
    {
    }


    // Update is called once per frame
    void Update()
    {
        text.text = "Correct: " + total_correct.ToString() + "\nWrong: " + total_wrong.ToString();
    }
}
