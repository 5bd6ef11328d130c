using UnityEngine;

/// <summary>
/// The gun in the player's hands: how many of its bullets hit, and whether it is zoomed.
/// </summary>
public class Gun : MonoBehaviour {

	public int NoofBulletsHit;
	public bool Zooming;
}
