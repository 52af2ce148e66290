/*
 * Runs a task when a "Player" enters its trigger: its map marker is turned off, an optional
 * dialogue runs through L1Statements, PlayerControl.abc is called, and the entering object plays
 * TaskAnim if one is set. After waitTime seconds EnableObjects is switched on, then DisableObject
 * switched off. The trigger itself stays enabled, so each new entry repeats all of this.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KitchenTask : MonoBehaviour
{
    public GameManager GM;
    public Reference Ref;
    public GameObject[] EnableObjects;
    public GameObject[] DisableObject;
    public bool Dialogue;
    public AnimationClip TaskAnim;
    public GameObject Temp;
    public float waitTime;
    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
        Ref = FindObjectOfType<Reference>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            StartCoroutine(WaitforTask());
            GetComponent<MapMarker>().isActive = false;
            if (Dialogue)
            {
                Ref.GetComponent<L1Statements>().LevelStatements();
            }
            GM.PlayerControl.GetComponent<PlayerControl>().abc();
            if (TaskAnim != null)
            {
                // Animator.Play looks the clip's name up as a state name, so the entering object's
                // Animator needs a state with that name.
                other.gameObject.GetComponent<Animator>().Play(TaskAnim.name);
            }
        }
    }
    IEnumerator WaitforTask()
    {
        yield return new WaitForSeconds(waitTime);
        Enable();
        Disable();
    }
    public void Enable()
    {
        for(int i = 0; i < EnableObjects.Length; i++)
        {
           
           EnableObjects[i].SetActive(true);
            
        }
    }
    public void Disable()
    { for (int i = 0; i < DisableObject.Length; i++)
        {
          
            DisableObject[i].SetActive(false);
        }

    }
}
