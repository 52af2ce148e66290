/*
 * Seats the object named SitterName when it enters this trigger: it is snapped to the trigger's
 * pose, its movement scripts are disabled, and SitNow moves it onto SittingOnChair, plays anim and
 * freezes it. The trigger object is destroyed at the end, so each seat works once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SitHere : MonoBehaviour {
    public AnimationClip anim;
    public GameObject temp;
    public GameObject SittingOnChair;
	public string SitterName;
    public GameObject Chair;
	// Use this for initialization
	void Start () {
        print("abccc");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider other) {


        if (other.gameObject.name == SitterName) {
            other.gameObject.transform.position = gameObject.transform.position;
            other.gameObject.transform.rotation = gameObject.transform.rotation;

            other.gameObject.GetComponent<MoveBehaviour>().enabled = false;
            other.gameObject.GetComponent<BasicBehaviour>().enabled = false;

            other.gameObject.GetComponent<Animator>().Play("Idle 1");


            // temp carries the sitter into the coroutine, which reads it only after its delays.
            temp = other.gameObject;
            print(other.gameObject.name+"name");

            StartCoroutine(SitNow());


        }
    }
    IEnumerator SitNow()
    {
        yield return new WaitForSeconds(1f);
        if (Chair != null)
        {
            Chair.GetComponent<ChairBack>().enabled = true;
            yield return new WaitForSeconds(1);

        }
        // With t of 1, Lerp returns the target position, so this is a direct jump.
        temp.transform.position = Vector3.Lerp(temp.transform.position, SittingOnChair.transform.position,1f);
        temp.GetComponent<Rigidbody>().useGravity=false;


        yield return new WaitForSeconds(1f);

        temp.GetComponent<Animator>().Play(anim.name);

        temp.GetComponent<Rigidbody>().isKinematic = true;
        Destroy(gameObject);
    }
}
