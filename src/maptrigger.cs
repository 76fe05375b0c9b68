/*
 * While a collider tagged MainCamera stays in this trigger, this moves truck along its own forward
 * axis at speed units per second on each physics step.
 */
using UnityEngine;

public class maptrigger : MonoBehaviour
{
    public GameObject truck;
    public float speed;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "MainCamera")
        {
            print("camera is triggered with cube");
            truck.transform.Translate(Vector3.forward * Time.deltaTime * speed);
        }
    }
}
