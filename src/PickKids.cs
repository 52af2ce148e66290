/*
 * Pick-up point for the car. On player entry it slows the car and hides its controls, fades the
 * screen, then restores driving, hides the son, activates the Next point and removes itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PickKids : MonoBehaviour
{
    public GameObject Next;
    public GameManager GM;

    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine(PickingKids());
        }
    }

    IEnumerator PickingKids()
    {
        // Collider goes off first so staying in or re-entering the trigger cannot start a second
        // pickup.
        GetComponent<BoxCollider>().enabled = false;
        GM.Car.GetComponent<Rigidbody>().drag = 5;
        GM.RCCCanvas.enabled = false;
        yield return new WaitForSeconds(2f);
        GM.ImageFade();
        yield return new WaitForSeconds(1f);
        GM.Car.GetComponent<Rigidbody>().drag = .05f;
        GM.RCCCanvas.enabled = true;

        GM.Son.SetActive(false);
        Next.SetActive(true);
        // Destroy comes last because this coroutine runs on this object and would stop with it.
        Destroy(this.gameObject);
    }
}
