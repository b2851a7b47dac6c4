using UnityEngine;

public class JeepTranslate : MonoBehaviour {

	float counter ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		counter += Time.deltaTime;
		// Moves 0.2 units per frame for the first 15 seconds, then stops.
		if(counter >= 15)
		{
		transform.Translate(0,0,0);
		}
		else
		{
			transform.Translate(0,0,.2f);
		}
	}
}
