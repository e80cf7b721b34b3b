using System;
using UnityEngine;

[Serializable]
public class Joystick : MonoBehaviour
{
	// True while the player's on-screen stick moves the player.
	public static bool isPlayerMoveActive;
}
