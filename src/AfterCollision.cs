/*
 * A trigger entry by an object named "p3" or " p9" turns on navigation and the "walk2" animation
 * for every GameObject in Zombie.
 */
using UnityEngine;
public class AfterCollision: MonoBehaviour {
	
	public Animation animateEnemy;
    public GameObject[] Zombie;
    public GameObject p3;

    // Use this for initialization
    void Start () {
		
	}
	void OnTriggerEnter(Collider col){
        for (int i = 0; i < Zombie.Length; i++)
        {
            // The test ignores i, so one matching collider wakes all of Zombie; an empty array
            // does nothing.
            if (col.gameObject.name == "p3" || col.gameObject.name == " p9")
            {
                Debug.Log("Box went through!");
                Zombie[i].GetComponent<NavMeshAgent>().enabled = true;
                Zombie[i].GetComponent<NavZombie>().enabled = true;
                animateEnemy = Zombie[i].GetComponent<Animation>();
                animateEnemy.Play("walk2");
            }
        }

		
    }
}
