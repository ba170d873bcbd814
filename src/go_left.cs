/*
 * Moves a shape leftward each frame and scores it by zone: trigger hits set zone flags, and Update
 * then adds a hit or miss to the object named "correctwrong" and destroys the shape.
 */
using UnityEngine;

public class go_left : MonoBehaviour
{
    public float multiplier = 200;
    private RectTransform rt1;
    public int type;
    public bool inside_good_zone;
    public bool inside_bad_zone;

    // Start is called before the first frame update
    void Start()
    {
        rt1 = this.GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update()
    {
        // Frame-time scaling moves the shape 200 local units per second at the default multiplier.
        rt1.localPosition = rt1.localPosition + new Vector3(-Time.deltaTime * multiplier, 0, 0);
        if (inside_good_zone)
        {
            // Type 1 to 4 maps to keys a, s, d and f; holding the matching key in the good zone
            // counts a hit.
            if ((type == 1 && Input.GetKey("a")) ||
                            (type == 2 && Input.GetKey("s")) ||
                            (type == 3 && Input.GetKey("d")) ||
                            (type == 4 && Input.GetKey("f")))
            {
            GameObject.Find("correctwrong").GetComponent<correctwrong>().total_correct += 1;
                Destroy(gameObject);
            }
            if ((type != 1 && Input.GetKey("a")) ||
                            (type != 2 && Input.GetKey("s")) ||
                            (type != 3 && Input.GetKey("d")) ||
                            (type != 4 && Input.GetKey("f")))
            {
            GameObject.Find("correctwrong").GetComponent<correctwrong>().total_wrong += 1;
                Destroy(gameObject);
            }
        }
        if (inside_bad_zone)
        {
            
            GameObject.Find("correctwrong").GetComponent<correctwrong>().total_wrong += 1;
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "area")
        {
            inside_good_zone = true;
        }
        // Reaching the bad zone clears the good flag, so a late key press cannot score a hit.
        if (other.gameObject.tag == "badarea")
        {
            inside_bad_zone = true;
            inside_good_zone = false;
        }
    }
}
