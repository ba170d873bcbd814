/*
 * Plays the shame round: Start spawns eighteen evenly spaced shapes of all four kinds, and Update
 * advances a timer whose mode counter steps the Animator through four states before leaving.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class keypresses_shame : MonoBehaviour
{
    public Animator anim;
    float timer;
    int mode = 0;
    public GameObject square;
    public GameObject triangle;
    public GameObject star;
    public GameObject hexagon;
    public GameObject canvas;

    // Start is called before the first frame update
    void Start()
    {
        // Shapes start 500 units apart along x; shapetable gives each one's kind by index and must
        // match timetable's length.
        float[] timetable = { 500f, 1000f, 1500f, 2000f, 2500f, 3000f, 3500f, 4000f, 4500f, 5000f, 5500f, 6000f, 6500f, 7000f, 7500f, 8000f, 8500f, 9000f };
        float[] shapetable = { 4f, 2f, 3f, 1f, 3f, 2f, 1f, 1f, 4f, 2f, 2f, 1f, 3f, 2f, 2f, 3f, 1f, 2f};
        for (int i = 0; i < timetable.Length; i++)
        {

            GameObject go;
            // 1 is a triangle, 2 a square, 3 a star, and 4 or any other value a hexagon.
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
        Debug.Log(timer);
        // Mode only rises, so each state is entered once and in order: 2.7 s start, 15.5 s swing2,
        // 45.3 s swing3, 57 s finish.
        if (mode == 0 && timer > 2.7)
        {
            mode = 1;
            anim.SetBool("isStarted", true);
        }

        if (mode == 1 && timer > 15.5f)
        {
            mode = 2;
            anim.SetBool("swing2", true);
        }

        if (mode == 2 && timer > 45.3f)
        {
            mode = 3;
            anim.SetBool("swing3", true);
        }

        if (mode == 3 && timer > 57)
        {
            mode = 4;
            anim.SetBool("finish", true);
        }
        // After 70 s, or while Escape is held, the main screen is loaded.
        if (timer > 70 || Input.GetKey(KeyCode.Escape))
        {
            
            SceneManager.LoadScene("main_screen");
        }
    }
}
