/*
 * Moves this object through the children of pathsGiven in hierarchy order at speed units per
 * second, turning to face each point on the horizontal plane, and loops back to the first child
 * after the last one. Start must fill Targets before the first Update, because Move indexes
 * Targets by counter.
 */
using UnityEngine;

public class CharterScript : MonoBehaviour {
    public int speed;
    GameObject[] Targets;
    public GameObject pathsGiven;
    bool isComplete;
    int counter;

    void Start () {


        Targets = new GameObject[pathsGiven.transform.childCount];
        for (int i = 0; i < pathsGiven.transform.childCount; i++)
        {
            Targets[i] = pathsGiven.transform.GetChild(i).gameObject;
        }
    }


	void Update () {
        Move();
    }

    public void Move()
    {
        transform.position = Vector3.MoveTowards(transform.position, Targets[counter].transform.position, speed * Time.deltaTime);
        // The target keeps this object's own height, so LookAt turns it only around the vertical
        // axis.
        Vector3 newLookAt = new Vector3(Targets[counter].transform.position.x, transform.position.y, Targets[counter].transform.position.z);
        transform.LookAt(newLookAt);

        if (Vector3.Distance(Targets[counter].transform.position, transform.position) < 0.1f && !isComplete)
        {
            if (counter == Targets.Length - 1)
            {
                isComplete = true;
            }
            else
            {
                counter++;
            }
        }
        else if (isComplete && Vector3.Distance(Targets[counter].transform.position, transform.position) < 0.1f)
        {
            isComplete = false;
            counter = 0;
        }
    }

}
