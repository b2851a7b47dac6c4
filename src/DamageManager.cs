using UnityEngine;

public class DamageManager : MonoBehaviour {

	// The player's health; each hit of an alerted wave takes 1.
	public int hp = 100;
}
