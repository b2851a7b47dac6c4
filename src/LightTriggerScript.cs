/*
 * When an object tagged Player enters this trigger, the Light components on all five assigned
 * objects are switched off, so each one needs a Light.
 */
using UnityEngine;

public class LightTriggerScript : MonoBehaviour {

	public GameObject object1, object2, object3, object4, object5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			object1.GetComponent<Light>().enabled = false;
			object2.GetComponent<Light>().enabled = false;
			object3.GetComponent<Light>().enabled = false;
			object4.GetComponent<Light>().enabled = false;
			object5.GetComponent<Light>().enabled = false;
		}
	}
}
