/*
 * Keeps the player's ammo, armor, grenade and shared health values, plays a breathing animation
 * each frame based on platform and joystick movement, and restores the saved weapon choice from
 * PlayerPrefs onto SPlayerRotation and the gun objects.
 */
using System;
using UnityEngine;
[Serializable]
public class PlayerProperties : MonoBehaviour
{
	public PlayerFire SPlayerRotation;
	public GUISkin guiSkin;
	public GameObject GunTT;
	public GameObject GunMachine;
	public GameObject RL;
	public int playerAmmos;
	public int playerArmorPower;
	public int playerGernadesHave;
	/// <summary>
	/// Static, so every instance reads and writes one shared health value.
	/// </summary>
	[NonSerialized]
	public static float playerHealth;
	
	public virtual void Start()
	{
		playerAmmos = 30;
		playerArmorPower = 0;
		playerGernadesHave = 0;
		playerHealth = 10000;
	}

	public virtual void Update()
	{
		// In the Windows editor, both clips are played every frame whatever the joystick does,
		// with IdleBreath played last.
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			GameObject.Find("BreathAnim").animation.Play("BreathSimple");
			GameObject.Find("BreathAnim").animation["BreathSimple"].speed = 4;
			GameObject.Find("BreathAnim").animation.Play("IdleBreath");
		}
		else if (Joystick.isPlayerMoveActive)
		{
			print("true");
			GameObject.Find("BreathAnim").animation.Play("BreathSimple");
			GameObject.Find("BreathAnim").animation["BreathSimple"].speed = 4;
		}
		else
		{
			print("false");
			GameObject.Find("BreathAnim").animation.Play("IdleBreath");
		}
	}

	public virtual void resetPlayerProperties()
	{
		playerAmmos = 30;
		playerArmorPower = 0;
		playerGernadesHave = 0;
		// Health resets to 1000 here, while Start sets 10000.
		playerHealth = 1000;
	}

	public virtual void savePlayerProperties()
	{
		print("savePlayerProperties");
	}

	public virtual void loadPlayerProperties()
	{
		// The stored value 2 gives SelWeapon 1 and shows GunTT; the stored value 1 gives SelWeapon
		// 2.
		if (PlayerPrefs.GetInt("SelectedGun") == 2)
		{
			SPlayerRotation.SelWeapon = 1;
			GunTT.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("SelectedGun") == 1)
		{
			SPlayerRotation.SelWeapon = 2;
			GunMachine.SetActive(true);
			GunTT.SetActive(false);
		}
		else
		{
			// No stored choice (GetInt returns 0) falls back to SelWeapon 2 with GunMachine shown and
			// writes 1, so later loads take the branch above.
			SPlayerRotation.SelWeapon = 2;
			GunMachine.SetActive(true);
			GunTT.SetActive(false);
			PlayerPrefs.SetInt("SelectedGun", 1);
			PlayerPrefs.Save();
		}
	}
}
