using UnityEngine;

/// <summary>
/// Works the opposite way to the green doors: the barrier exists only while the laser event runs.
/// </summary>
public class LaserDoorAvtivatedByEvent : MonoBehaviour
{
    public LaserDoorEvent LaserDoorEvent;
    public GameObject LaserBarrier;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(LaserDoorEvent.started == true){
            LaserBarrier.SetActive(true);
        }
        else if(LaserDoorEvent.started == false){
            LaserBarrier.SetActive(false);
        }
    }
}
