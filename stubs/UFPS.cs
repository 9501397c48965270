// Stand-in for the UFPS first-person asset: the player's event handler with the weapon's ammo count,
// which the host sets and lowers on each shot.
using UnityEngine;

public class vp_FPPlayerEventHandler : MonoBehaviour
{
	public vp_Value<int> CurrentWeaponAmmoCount = new vp_Value<int>();
}

public class vp_Value<V>
{
	public V value;

	public V Get()
	{
		return value;
	}
}
