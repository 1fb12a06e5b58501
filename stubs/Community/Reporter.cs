// Stand-in for the community in-game log viewer "Reporter": it counts the GUI passes it is asked to draw.
using UnityEngine;

public class Reporter : MonoBehaviour
{
	public int drawCount;

	public void OnGUIDraw()
	{
		drawCount++;
	}
}
