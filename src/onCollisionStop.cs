/*
 * When this enemy hits a barrier named FinalBarier, Barier2 or t8, its navigation is switched off
 * and it plays attack2; on hitting t5 or t7, navigation is switched back on and it plays walk2.
 */
using UnityEngine;

public class onCollisionStop : MonoBehaviour {
	public Animation animateEnemy;

	// Use this for initialization
	void Start () {
	
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.name == "FinalBarier" || col.gameObject.name == "Barier2" || col.gameObject.name == "t8") {
			Debug.Log ("POINT");
			gameObject.GetComponent<NavMeshAgent> ().enabled = false;
			gameObject.GetComponent<navMesh> ().enabled = false;
			// The Animation component is fetched again on each matching hit, replacing any value
			// set in the Inspector.
			animateEnemy = gameObject.GetComponent<Animation> ();
			animateEnemy.Play ("attack2");
		} else if (col.gameObject.name == "t5" || col.gameObject.name == "t7") {
			Debug.Log ("POINT");
			gameObject.GetComponent<NavMeshAgent> ().enabled = true;
			gameObject.GetComponent<navMesh> ().enabled = true;
			animateEnemy = gameObject.GetComponent<Animation> ();
			animateEnemy.Play ("walk2");
		}
	}
}
