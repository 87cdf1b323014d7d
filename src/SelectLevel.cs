/*
 * Draws a level-select screen with Unity's immediate-mode GUI: a full-screen background and ten
 * tiles in two rows of five, each sized as a fraction of the screen so the layout scales with
 * resolution. Level 1 is always open, and the tile for level n+1 is a button only when PlayerPrefs
 * holds "true" under the key for level n being cleared. Otherwise a locked texture is drawn in the
 * same rect. Each button loads the scene whose build index is the level number plus one.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour 
{
	public Texture BG;
	public Texture level1;
	public Texture level2;
	public Texture level2Locked;
	public Texture level3;
	public Texture level3Locked;
	public Texture level4;
	public Texture level4Locked;
	public Texture level5;
	public Texture level5Locked;
	public Texture level6;
	public Texture level6Locked;
	public Texture level7;
	public Texture level7Locked;
	public Texture level8Locked;
	public Texture level9Locked;
	public Texture level10Locked;
	public GUISkin gamelevelsSkins;
	/// <summary>
	/// Refreshed each frame in OnGUI, so the background covers the live screen as the tiles do.
	/// </summary>
	private float SW=Screen.width; 
	private float SH=Screen.height;


	void Start()
	{

		
	}


	void Update()
	{
		
		
		
		
		
	}
	
	void OnGUI()
	{
		
		// Set on each call so the buttons below use this skin; customStyles indices 0, 6 and 7
		// must exist in it.
		GUI.skin=gamelevelsSkins;
		SW=Screen.width;
		SH=Screen.height;
		
		GUI.DrawTexture(new Rect(0,0,SW,SH),BG);
		
		
		// Columns start at 0.1, 0.27, 0.44, 0.61 and 0.78 of the width, with tiles 0.15 wide and
		// 0.02 gaps; at 1000 px wide the last tile spans 780 to 930.
		if(GUI.Button(new Rect(0.1f*Screen.width, 0.37f*Screen.height, 0.15f*Screen.width, 0.3f*Screen.height), string.Empty ,gamelevelsSkins.customStyles[6]))
		{
			Application.LoadLevel(2);
		}
		

		// A missing key makes GetString return an empty string, so the tile stays locked until the
		// stored value is exactly "true".
		if(PlayerPrefs.GetString("level1cleared")=="true")
		{

			// Runs on every OnGUI call while the key is set, so this message is logged repeatedly,
			// not once.
			print("Level1 cleared");
			if(GUI.Button(new Rect(0.27f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),string.Empty,gamelevelsSkins.customStyles[7]))
			{
				Application.LoadLevel(3);
			}
			
			
		}
		else
		{
			GUI.DrawTexture(new Rect(0.27f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level2Locked);
			
		}
		
		
		if(PlayerPrefs.GetString("level2cleared")=="true")
		{
			
			
			// From level 3 on, the tile image comes from a level texture field with shared style
			// 0, while levels 1 and 2 use empty content and their own styles.
			if(GUI.Button(new Rect(0.44f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level3,gamelevelsSkins.customStyles[0]))
			{
				Application.LoadLevel(4);
				
			}
			
		}
		else
		{
			GUI.DrawTexture(new Rect(0.44f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level3Locked);
			
		}
		
		
		
		if(PlayerPrefs.GetString("level3cleared")=="true")
		{
			
			
			if(GUI.Button(new Rect(0.61f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level4,gamelevelsSkins.customStyles[0]))
			{
				Application.LoadLevel(5);
				
			}
			
		}
		else
		{
			GUI.DrawTexture(new Rect(0.61f*Screen.width,0.37f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level4Locked);
			
		}
		

		if(PlayerPrefs.GetString("level4cleared")=="true")
		{
			
			
			if(GUI.Button(new Rect(0.78f*Screen.width, 0.37f*Screen.height, 0.15f*Screen.width, 0.3f*Screen.height),level5,gamelevelsSkins.customStyles[0]))
			{
				Application.LoadLevel(6);
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0.78f*Screen.width,0.37f*Screen.height, 0.15f*Screen.width, 0.3f*Screen.height),level5Locked);
			
		}
		
		
		if(PlayerPrefs.GetString("level5cleared")=="true")
		{
			
			
			// The second row starts at 0.67 of the height; with tiles 0.3 tall it ends at 0.97.
			if(GUI.Button(new Rect(0.1f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level6,gamelevelsSkins.customStyles[0]))
			{
				Application.LoadLevel(7);
				
			}
			
		}
		else
		{
			GUI.DrawTexture(new Rect(0.1f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level6Locked);
			
		}
		
		
		if(PlayerPrefs.GetString("level6cleared")=="true")
		{
			
			
			if(GUI.Button(new Rect(0.27f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level7,gamelevelsSkins.customStyles[0]))
			{
				Application.LoadLevel(8);
				
			}
			
		}
		else
		{
			GUI.DrawTexture(new Rect(0.27f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level7Locked);
			
		}

		
		
		// No saved key unlocks these three tiles, so they are drawn locked whatever the progress.
		GUI.DrawTexture(new Rect(0.44f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level8Locked);		
		GUI.DrawTexture(new Rect(0.61f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level9Locked);		
		GUI.DrawTexture(new Rect(0.78f*Screen.width,0.67f*Screen.height,0.15f*Screen.width,0.3f*Screen.height),level10Locked);
		
	}
}
