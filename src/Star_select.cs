using UnityEngine;

public class Star_select : MonoBehaviour
{
    public select_controller control;
    // Start is called before the first frame update
    void Start()
    {
        
        control = GameObject.Find("car_turtle_h").GetComponent<select_controller>();
        // Waits one second before showing the first note and enabling the car. The string must
        // match readly, and "car_turtle_h" must carry select_controller.
        Invoke("readly",1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void readly()
    {
        control.note_controller("note_car_turtle");
        control.collider_controller("car_turtle");
    }
}
