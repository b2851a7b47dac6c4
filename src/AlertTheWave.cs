/*
 * Runs this object's children as a wave while the shared enemyanim.getIntelligent flag is true,
 * and enabling the component clears that flag. Even-tagged children stop, face hero and fire
 * through Do, while the others run at speed 5. A shot whose raycast lands on a Player costs hero
 * one hp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AlertTheWave : MonoBehaviour {
	public GameObject hero;
	bool canShoot = true;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnEnable(){
		enemyanim.getIntelligent = false;
	}
	
	
	// Update is called once per frame
	void Update () {
		
		if(enemyanim.getIntelligent){
			for(int i=0;i<transform.childCount;i++){
				
				// Child tags must be integer strings, since Convert.ToInt32 throws on anything
				// else; tag "4" takes this branch and "3" the run branch.
				if(System.Convert.ToInt32(transform.GetChild(i).tag)%2==0){
				    transform.GetChild(i).gameObject.GetComponent<Animation>().Play("ShootStraight");
				    transform.GetChild(i).LookAt(hero.transform.position);
                    transform.GetChild(i).gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    
                    // canShoot allows one pending shot across the wave; Do sets it back after its
                    // one-second wait.
                    if(canShoot){
                        // An inactive child is skipped without using the slot, so another child
                        // can still fire this frame.
                        if(transform.GetChild(i).gameObject.activeSelf){
                            StartCoroutine(Do(transform.GetChild(i)));
                            canShoot = false;
                        }
                    }	
				}
                else{
				    transform.GetChild(i).gameObject.GetComponent<Animation>().Play("RunForward");
				    transform.GetChild(i).gameObject.GetComponent<NavMeshAgent>().speed = 5;
				}

			}
		}
	}

    public IEnumerator Do(Transform child)
    {
        yield return new WaitForSeconds(1);
        RaycastHit hit;
        // The child is checked again because it may have been deactivated during the one-second
        // wait.
        if (child.gameObject.activeSelf)
        {
            if (Physics.Raycast(child.position, child.forward, out hit))
            {

                if (hit.collider.tag == "Player")
                {
                    print("player is dead");
                    hero.GetComponent<DamageManager>().hp = hero.GetComponent<DamageManager>().hp - 1;
                }
            }
        }
        // The reset happens whether or not the ray hit, so an even-tagged child can start another
        // shot on a later Update.
        canShoot = true;
        print("Do 5 seconds later");
    }
}
