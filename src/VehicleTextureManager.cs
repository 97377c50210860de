/*
 * Lets the player pick one of up to nine textures for a single renderer, and saves the pick under
 * the same "ChosenColor" PlayerPrefs key that VehicleGraphicsManager reads for the body colour.
 * Start reapplies the saved index. Each swatch button paints and saves its own index, and one more
 * button loads the "WorldScene" scene.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[ExecuteInEditMode]
public class VehicleTextureManager : MonoBehaviour
{
	public Renderer vehicle01;

	public Texture2D[] textures;

	public int ChosenColor;

	public Texture btnTextureGreen;

	public Texture btnTextureBlue;

	public Texture btnTextureRed;

	public Texture btnTextureYellow;

	public Texture btnTextureHotPink;

	public Texture btnTexturePurple;

	public Texture btnTextureGray;

	public Texture btnTextureTeal;

	public Texture btnTextureWhite;

	public virtual void Start()
	{
		// A missing key reads as 0. A value outside 0 to 8 matches no branch, so the material is
		// left as it was.
		ChosenColor = PlayerPrefs.GetInt("ChosenColor");
		if (ChosenColor == 0) ChangeTexture(0);
		if (ChosenColor == 1) ChangeTexture(1);
		if (ChosenColor == 2) ChangeTexture(2);
		if (ChosenColor == 3) ChangeTexture(3);
		if (ChosenColor == 4) ChangeTexture(4);
		if (ChosenColor == 5) ChangeTexture(5);
		if (ChosenColor == 6) ChangeTexture(6);
		if (ChosenColor == 7) ChangeTexture(7);
		if (ChosenColor == 8) ChangeTexture(8);
	}

	public virtual void OnGUI()
	{
		// Swatches are 64 by 32 and step 80 px to the right from x 10, leaving 16 px gaps; the
		// ninth, index 8, lands at x 650.
		if (GUI.Button(new Rect((float)10, (float)40, (float)64, (float)32), btnTextureBlue))
		{
			ChangeTexture(0);
			// Saved even when ChangeTexture ignored the index, so Start reads it back on the next
			// run.
			PlayerPrefs.SetInt("ChosenColor", 0);
			Debug.Log("ChosenColor = Blue");
		}
		if (GUI.Button(new Rect((float)90, (float)40, (float)64, (float)32), btnTextureRed))
		{
			ChangeTexture(1);
			PlayerPrefs.SetInt("ChosenColor", 1);
			Debug.Log("ChosenColor = Red");
		}
		if (GUI.Button(new Rect((float)170, (float)40, (float)64, (float)32), btnTextureGreen))
		{
			ChangeTexture(2);
			PlayerPrefs.SetInt("ChosenColor", 2);
			Debug.Log("ChosenColor = Green");
		}
		if (GUI.Button(new Rect((float)250, (float)40, (float)64, (float)32), btnTextureYellow))
		{
			ChangeTexture(3);
			PlayerPrefs.SetInt("ChosenColor", 3);
			Debug.Log("ChosenColor = Yellow");
		}
		if (GUI.Button(new Rect((float)330, (float)40, (float)64, (float)32), btnTexturePurple))
		{
			ChangeTexture(4);
			PlayerPrefs.SetInt("ChosenColor", 4);
			Debug.Log("ChosenColor = Purple");
		}
		if (GUI.Button(new Rect((float)410, (float)40, (float)64, (float)32), btnTextureTeal))
		{
			ChangeTexture(5);
			PlayerPrefs.SetInt("ChosenColor", 5);
			Debug.Log("ChosenColor = Teal");
		}
		if (GUI.Button(new Rect((float)490, (float)40, (float)64, (float)32), btnTextureGray))
		{
			ChangeTexture(6);
			PlayerPrefs.SetInt("ChosenColor", 6);
			Debug.Log("ChosenColor = Gray");
		}
		if (GUI.Button(new Rect((float)570, (float)40, (float)64, (float)32), btnTextureWhite))
		{
			ChangeTexture(7);
			PlayerPrefs.SetInt("ChosenColor", 7);
			Debug.Log("ChosenColor = White");
		}
		if (GUI.Button(new Rect((float)650, (float)40, (float)64, (float)32), btnTextureHotPink))
		{
			ChangeTexture(8);
			PlayerPrefs.SetInt("ChosenColor", 8);
			Debug.Log("ChosenColor = Hot Pink");
		}
		// LoadLevel replaces the current scene by name; the name must match a scene added to the
		// build settings.
		if (GUI.Button(new Rect((float)10, (float)90, (float)120, (float)40), "Load Game Level")) Application.LoadLevel("WorldScene");
	}

	/// <summary>
	/// A negative color index throws, because only the upper bound is checked. Writing
	/// sharedMaterial changes every object using that material.
	/// </summary>
	public virtual void ChangeTexture(int color)
	{
		// With an empty textures array, every index returns here.
		if (color >= textures.Length) return;
		vehicle01.GetComponent<Renderer>().sharedMaterial.mainTexture = textures[color];
	}

	public virtual void Main()
	{
	}
}
