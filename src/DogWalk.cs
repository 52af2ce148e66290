/*
 * Walks a dog around a loop of waypoints. Each time an object tagged "DogWalk" enters this
 * trigger, the dog idles and its NavMeshTest destination moves to the next WalkPlaces entry,
 * wrapping to 0 after the last. Two seconds later the dog switches to its run animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DogWalk : MonoBehaviour
{
    public GameObject Dog;
    public GameObject[] WalkPlaces;
    public AnimationClip idle;
    public AnimationClip run;

    private int i;

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "DogWalk")
        {
            Dog.GetComponent<Animation>().CrossFade(idle.name);

            // With 3 places, i goes 1, 2, 0, 1, so entry 0 is first used only after a full lap.
            if(i < (WalkPlaces.Length - 1) )
            {
                i++;
            }
            else
            {
                i = 0;
            }

            Dog.GetComponent<NavMeshTest>().Destination = WalkPlaces[i].transform;
            StartCoroutine(WalkNext());
        }
    }
    IEnumerator WalkNext()
    {
        yield return new WaitForSeconds(2);

        Dog.GetComponent<Animation>().CrossFade(run.name);
    }
}
