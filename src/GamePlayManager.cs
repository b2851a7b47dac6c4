using UnityEngine;

public class GamePlayManager : MonoBehaviour {

	public GameObject[] Waves;
	public bool NoWaveLeft;
	public GameObject warning;
	public static bool warningShown;


	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
		for(int i = 0; i< Waves.Length; i ++)
		{
			// An empty wave activates the next; the static warningShown lets the warning show only once.
			if(Waves[i].transform.childCount <= 0)
			{
				if(i < Waves.Length -1)
				{					
					if(!warningShown)
					{
						warning.SetActive(true);
						warningShown = true;
					}

					Waves[i+1].SetActive(true);
				}
				else
				{
					NoWaveLeft = true;
				}
			}
		}
	}
}
