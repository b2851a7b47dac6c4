/*
 * Colliding with an object named "5", "6" or "3" turns off this object's NavMeshAgent and navMesh
 * components and plays "attack2".
 */
using UnityEngine;
public class AttackAfterCollision: MonoBehaviour {
	
	public Animation animateEnemy;
    
    // Use this for initialization
    void Start () {
		
	}
	void OnCollisionEnter(Collision coll){
        if (coll.gameObject.name == "5" || coll.gameObject.name == "6" || coll.gameObject.name == "3")
        {
            Debug.Log("POINTtttttttttttttt");
                GetComponent<NavMeshAgent>().enabled = false;
                GetComponent<navMesh>().enabled = false;
                // This overwrites any Animation assigned to animateEnemy in the Inspector.
                animateEnemy = GetComponent<Animation>();
                animateEnemy.Play("attack2");
        }

		
    }
}
