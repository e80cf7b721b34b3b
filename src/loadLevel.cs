/*
 * Map-style level menu that draws four level buttons at fixed screen fractions over a full-screen
 * background. Level 1 always loads scene 2. Levels 2 to 4 load scenes 3 to 5 when the previous
 * level's cleared key holds "true". Otherwise each shows a locked-style button that does nothing.
 * A last button goes to scene 0.
 */
using System;
using UnityEngine;

[Serializable]
public class loadLevel : MonoBehaviour
{

public Texture bg;
public Texture locked;
public GUISkin skins;

private float SH; //screenheight
private float SW;

public void Start()
{

}
public void Update()
{
}
public void OnGUI()
{
SH = Screen.height;
SW = Screen.width;

		GUI.DrawTexture(new Rect(0, 0, SW, SH),bg);

// The first level has no unlock check.
if (GUI.Button(new Rect(SW*0.03f, SH*0.3f, SW*0.14f, SH*0.2f) ,"" ,skins.customStyles[0]))
{
Application.LoadLevel(2) ;
}
if(PlayerPrefs.GetString("level1cleared") == "true"){
	if (GUI.Button(new Rect(SW*0.2f, SH*0.13f, SW*0.14f, SH*0.2f) ,"" ,skins.customStyles[1]))
	{
		Application.LoadLevel(3) ;
	}
}
else {

// This button is drawn only for its locked look; its click has no effect.
if (GUI.Button(new Rect(SW*0.2f, SH*0.13f, SW*0.14f, SH*0.2f) ,"" ,skins.customStyles[4]))
{
}
}

if(PlayerPrefs.GetString("level2cleared") == "true"){
	if (GUI.Button(new Rect(SW*0.32f, SH*0.43f, SW*0.14f, SH*0.2f) ,"" ,skins.customStyles[2]))
	{
		Application.LoadLevel(4) ;
	}
}
else {
if (GUI.Button(new Rect(SW*0.32f, SH*0.43f, SW*0.14f, SH*0.2f) ,"" ,skins.customStyles[6]))
{
}
}

if(PlayerPrefs.GetString("level3cleared") == "true"){

	if (GUI.Button(new Rect(SW*0.45f, SH*0.15f, SW*0.14f, SH*0.2f) ,"" ,skins.customStyles[3]))
	{
		Application.LoadLevel(5) ;
	}
}
else {

if (GUI.Button(new Rect(SW*0.45f, SH*0.15f, SW*0.14f, SH*0.2f) ,"" ,skins.customStyles[7]))
{
}
}

// Returns to scene 0.
if (GUI.Button(new Rect(SW*0.07f, SH*0.6f, SW*0.14f, SH*0.2f) ,"" ,skins.customStyles[5]))
{

	Application.LoadLevel(0) ;
}

}

}
