/*
 * Runs one round: Start spawns eighteen shapes in a row, then Update advances a timer that moves
 * the Animator through start, second-dance and finish states and finally returns to the main
 * screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class keypresses : MonoBehaviour
{
    public Animator anim;
    float timer;
    bool started = false;
    bool dance2 = false;
    private bool isfinished = false;
    public GameObject square;
    public GameObject triangle;
    public GameObject star;
    public GameObject hexagon;
    public GameObject canvas;

    // Start is called before the first frame update
    void Start()
    {
        // Entries pair by index with shapetable as each shape's starting x; both arrays must stay
        // the same length.
        float[] timetable = { 650f, 1700f, 2900f, 3900f, 4800f, 7300f, 7600f, 7900f, 8500f, 8800f, 9100f, 9500f, 9800f, 10100f, 10500f, 10800f, 11100f, 11400f };
        float[] shapetable = { 1f, 2f, 1f, 2f, 1f, 1f, 1f, 1f, 2f, 2f, 2f, 1f, 1f, 1f, 2f, 2f, 2f, 2f };
        for (int i = 0; i < timetable.Length; i++)
        {

            GameObject go;
            // Code 1 spawns a triangle, 2 a square, 3 a star and any other value a hexagon; this
            // round only uses 1 and 2.
            if (shapetable[i] == 1)
            {
                go = Instantiate(triangle, transform);
            }
            else if (shapetable[i] == 2)
            {
                go = Instantiate(square, transform);
            }
            else if (shapetable[i] == 3)
            {
                go = Instantiate(star, transform);
            }
            else
            {
                go = Instantiate(hexagon, transform);
            }
            go.transform.SetParent(transform);
            
            
            go.GetComponent<RectTransform>().localPosition = new Vector3(timetable[i], -350, 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        // Each one-shot flag keeps its Animator parameter from being set again; at 2.7 s the dance
        // starts, at 36.25 s the second dance, at 57 s the finish.
        if (!started && timer > 2.7)
        {
            started = true;
            anim.SetBool("isStarted", true);
        }

        if (!dance2 && timer > 36.25)
        {
            dance2 = true;
            anim.SetBool("swing2", true);
        }

        if (!isfinished && timer > 57)
        {
            isfinished = true;
            anim.SetBool("finish", true);
        }
        if (timer > 100 || Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("main_screen");
        }
    }
}
