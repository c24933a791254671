using UnityEngine;

/// <summary>
/// Holds the garage's picks: the bike, its exhaust, and the part and colour modes.
/// </summary>
public class bikeselect : MonoBehaviour {

	public static int eksatmisi = 0, bikeint = 0;
	public static bool custombikecolor = false;
	public static bool newmodingexatmisi = false, newmodingzanta = false, newmodinglaspotiras = false, newmodingfotaempros = false, newmodingglx = false, ftiaksimo = false;
}
