using UnityEngine;

public class GunHanddle : MonoBehaviour {

	public int zoom;

	// ZoomIn passes 2 and ZoomOut -2.
	public void ZoomAdjust(int amount)
	{
		zoom += amount;
	}
}
