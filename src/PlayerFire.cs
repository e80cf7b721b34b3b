using System;
using UnityEngine;

[Serializable]
public class PlayerFire : MonoBehaviour
{
	// The weapon in hand, set by PlayerProperties.loadPlayerProperties.
	public int SelWeapon;
}
