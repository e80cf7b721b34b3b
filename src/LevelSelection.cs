/*
 * Unity immediate-mode GUI screen that pages through four level panels, one at a time, with
 * counter as the page index. Each OnGUI pass draws the background, then the panel for the current
 * counter, then the arrow buttons. Panel 0 is always playable. Panels 1 to 3 show a play button
 * only when PlayerPrefs holds "true" under the previous level's cleared key. Otherwise they show
 * locked art and a message. The arrow handlers keep counter between 0 and 3.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelSelection : MonoBehaviour
{
/// <summary>
/// Both sizes are re-read from Screen every OnGUI, so each Rect is a fraction of the current
/// screen; on 1920x1080, SW*0.018f puts the play button at x≈34.6.
/// </summary>
private float SH; //screenheight
private float SW;
public GUISkin skins;
/// <summary>
/// Index of the panel on show, from 0 to 3.
/// </summary>
public int counter;
public Texture LevelLocked;
public Texture LockedMessage;
public Texture uLevel1;
public Texture uLevel11;
public Texture uLevel2;
public Texture uLevel3;
public Texture uLevel4;

public Texture Level1;
public Texture Level2;
public Texture Level3;
public Texture Level4;

public Texture nextbutton;

public void Start()
{
// Each time the screen starts, it opens on the first panel.
counter = 0;
	PlayerPrefs.SetInt("LoadLevel",1);

	Debug.Log(PlayerPrefs.GetInt("LoadFromLevelSelection"));
}
 
public void Update()
{
}

public void OnGUI()
{
SH = Screen.height;
SW = Screen.width;


GUI.DrawTexture(new Rect(SW * 0.0008f, SH * 0.0005f, SW *1f, SH * 1f),uLevel11);



// The first panel has no unlock check; playing stores 0 under "LoadFromLevelSelection" before
// loading scene 2.
if(counter == 0){

GUI.DrawTexture(new Rect(SW * 0.001f, SH * 0.02f, SW * 1, SH * 0.16f),uLevel1);
// The right button (style 11) goes to scene 0; the left one (style 9) plays the level.
if (GUI.Button(new Rect(SW*0.9f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[11]))
{
Application.LoadLevel(0);
}
if (GUI.Button(new Rect(SW*0.018f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[9]))
{
	PlayerPrefs.SetInt("LoadFromLevelSelection",0);
Application.LoadLevel(2);
}
}
if(counter == 1){

GUI.DrawTexture(new Rect(SW * 0.0008f, SH * 0.0005f, SW *1f, SH * 1f),LevelLocked);

// This is an exact string match, and GetString returns an empty string for a missing key, so the
// level stays locked until something stores "true".
if(PlayerPrefs.GetString("level1cleared") == "true"){
GUI.DrawTexture(new Rect(SW * 0.001f, SH * 0.02f, SW * 1, SH * 0.16f),uLevel2);
if (GUI.Button(new Rect(SW*0.9f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[11]))
{
Application.LoadLevel(0);
}
if (GUI.Button(new Rect(SW*0.018f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[9]))
{
Application.LoadLevel(3);
}
}
else 
{
GUI.DrawTexture(new Rect(SW * 0.0008f, SH * 0.0005f, SW *1f, SH * 1f),LevelLocked);
GUI.DrawTexture(new Rect(SW * 0.001f, SH * 0.02f, SW * 1, SH * 0.16f), Level2);
if (GUI.Button(new Rect(SW*0.9f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[11]))
{
Application.LoadLevel(0);
}
GUI.DrawTexture(new Rect(SW * 0.21f, SH * 0.56f, SW * 0.25f, SH * 0.28f), LockedMessage);
}


}
// Same layout as panel 1: panel n loads scene n+2 once level n is cleared.
if(counter == 2){

GUI.DrawTexture(new Rect(SW * 0.0008f, SH * 0.0005f, SW *1f, SH * 1f),LevelLocked);

if(PlayerPrefs.GetString("level2cleared") == "true"){
GUI.DrawTexture(new Rect(SW * 0.001f, SH * 0.02f, SW * 1, SH * 0.16f),uLevel3);
if (GUI.Button(new Rect(SW*0.9f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[11]))
{
Application.LoadLevel(0);
}
if (GUI.Button(new Rect(SW*0.018f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[9]))
{
Application.LoadLevel(4);
}
}
else 
{
GUI.DrawTexture(new Rect(SW * 0.0008f, SH * 0.0005f, SW *1f, SH * 1f),LevelLocked);
GUI.DrawTexture(new Rect(SW * 0.001f, SH * 0.02f, SW * 1, SH * 0.16f), Level3);
if (GUI.Button(new Rect(SW*0.9f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[11]))
{
Application.LoadLevel(0);
}
GUI.DrawTexture(new Rect(SW * 0.21f, SH * 0.56f, SW * 0.25f, SH * 0.28f), LockedMessage);
}

}

// The last panel checks level 3 and loads scene 5.
if(counter == 3){

GUI.DrawTexture(new Rect(SW * 0.0008f, SH * 0.0005f, SW *1f, SH * 1f),LevelLocked);

if(PlayerPrefs.GetString("level3cleared") == "true"){
GUI.DrawTexture(new Rect(SW * 0.001f, SH * 0.02f, SW * 1, SH * 0.16f),uLevel4);
if (GUI.Button(new Rect(SW*0.9f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[11]))
{
Application.LoadLevel(0);
}
if (GUI.Button(new Rect(SW*0.018f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[9]))
{
Application.LoadLevel(5);
GUI.DrawTexture(new Rect(SW * 0.001f, SH * 0.02f, SW * 1, SH * 0.16f),uLevel4);
}
}
else 
{
GUI.DrawTexture(new Rect(SW * 0.0008f, SH * 0.0005f, SW *1f, SH * 1f),LevelLocked);
GUI.DrawTexture(new Rect(SW * 0.001f, SH * 0.02f, SW * 1, SH * 0.16f), Level4);
if (GUI.Button(new Rect(SW*0.9f,SH*0.04f,SW*0.08f,SH *0.12f),"" , skins.customStyles[11]))
{
Application.LoadLevel(0);
}
GUI.DrawTexture(new Rect(SW * 0.21f, SH * 0.56f, SW * 0.25f, SH * 0.28f), LockedMessage);
}

}

// The next arrow increments and then clamps, so from 3 it goes 3 → 4 → 3.
if (GUI.Button(new Rect(SW*0.82f,SH*0.50f,SW*0.04f,SH *0.13f),"" , skins.customStyles[8]))
{
counter++;
print ("counter:" + counter);
if(counter == 4)
counter =3;
}

// Returning here skips drawing the back arrow on the first panel.
if(counter == 0)
	return;

// The back arrow steps to the previous panel.
if (GUI.Button(new Rect(SW*0.14f,SH*0.50f,SW*0.04f,SH *0.13f),"" , skins.customStyles[10]))
{
print ("counter:" + counter);
counter--;
if(counter < 0)
{
Application.LoadLevel(0);
}
}

}
}
