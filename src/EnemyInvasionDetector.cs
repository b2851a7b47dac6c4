using UnityEngine;

/// <summary>
/// Counts enemies that reach this trigger.
/// </summary>
public class EnemyInvasionDetector : MonoBehaviour {

	public int NumberOfEnemiesEntered;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name.Contains("Human"))
		{
			// Each counted object is destroyed, so it is counted only once.
			NumberOfEnemiesEntered ++;
			Destroy(col.gameObject);
		}
	}
}
