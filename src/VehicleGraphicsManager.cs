/*
 * Lets the player recolour a vehicle's body or its rims from one row of on-screen swatches, and
 * keeps both choices in PlayerPrefs. The field deger picks the target: ChangeTexture paints the
 * four body renderers when it is 0 and the four rim renderers when it is 1, and each swatch saves
 * its index under the key of that group. Start restores the rims first and the body second,
 * setting deger to match before each call. Two more buttons move deger between the groups.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[ExecuteInEditMode]
public class VehicleGraphicsManager : MonoBehaviour
{
	public int ChosenColor;

	public int jantRenk;

	/// <summary>
	/// Target selector shared by OnGUI and ChangeTexture: 0 means the body and the "ChosenColor"
	/// key, 1 means the rims and the "jantRenk" key. With any other value a swatch only logs and
	/// plays the sound.
	/// </summary>
	public int deger;

	public Renderer vehicle01;

	public Renderer vehicle02;

	public Renderer vehicle03;

	public Renderer vehicle04;

	public Renderer jantRenk01;

	public Renderer jantRenk02;

	public Renderer jantRenk03;

	public Renderer jantRenk04;

	public AudioClip impact1;

	/// <summary>
	/// Indexed by swatch number; ChangeTexture ignores any index at or past its length.
	/// </summary>
	public Texture2D[] textures;

	public Texture btnTextureGreen;

	public Texture btnTextureBlue;

	public Texture btnTextureRed;

	public Texture btnTextureYellow;

	public Texture btnTextureHotPink;

	public Texture btnTexturePurple;

	public Texture btnTextureGray;

	public Texture btnTextureTeal;

	public Texture btnTextureWhite;

	public Texture jantBtnTexture03;

	public Texture jantBtnTexture04;

	/// <summary>
	/// Screen width, read once in the constructor; OnGUI divides it to place the swatches, so they
	/// do not follow later screen size changes.
	/// </summary>
	private int w;

	private int h;

	public VehicleGraphicsManager()
	{
		// Start replaces this with the saved value, which is 0 when the key was never written.
		jantRenk = 1;
		w = Screen.width;
		h = Screen.height;
	}

	public virtual void Start()
	{
		// GetInt gives 0 for a missing key, so a first run paints both groups with textures[0].
		ChosenColor = PlayerPrefs.GetInt("ChosenColor");
		jantRenk = PlayerPrefs.GetInt("jantRenk");
		// Rims are restored before the body, so after Start deger is 0 and the swatches begin on
		// the body, unless the saved body index is outside 0 to 8. A saved value outside 0 to 8
		// matches no branch and leaves that group's material unchanged.
		if (jantRenk == 0)
		{
			deger = 1;
			ChangeTexture(0);
		}
		if (jantRenk == 1)
		{
			deger = 1;
			ChangeTexture(1);
		}
		if (jantRenk == 2)
		{
			deger = 1;
			ChangeTexture(2);
		}
		if (jantRenk == 3)
		{
			deger = 1;
			ChangeTexture(3);
		}
		if (jantRenk == 4)
		{
			deger = 1;
			ChangeTexture(4);
		}
		if (jantRenk == 5)
		{
			deger = 1;
			ChangeTexture(5);
		}
		if (jantRenk == 6)
		{
			deger = 1;
			ChangeTexture(6);
		}
		if (jantRenk == 7)
		{
			deger = 1;
			ChangeTexture(7);
		}
		if (jantRenk == 8)
		{
			deger = 1;
			ChangeTexture(8);
		}
		if (ChosenColor == 0)
		{
			deger = 0;
			ChangeTexture(0);
		}
		if (ChosenColor == 1)
		{
			deger = 0;
			ChangeTexture(1);
		}
		if (ChosenColor == 2)
		{
			deger = 0;
			ChangeTexture(2);
		}
		if (ChosenColor == 3)
		{
			deger = 0;
			ChangeTexture(3);
		}
		if (ChosenColor == 4)
		{
			deger = 0;
			ChangeTexture(4);
		}
		if (ChosenColor == 5)
		{
			deger = 0;
			ChangeTexture(5);
		}
		if (ChosenColor == 6)
		{
			deger = 0;
			ChangeTexture(6);
		}
		if (ChosenColor == 7)
		{
			deger = 0;
			ChangeTexture(7);
		}
		if (ChosenColor == 8)
		{
			deger = 0;
			ChangeTexture(8);
		}
	}

	public virtual void OnGUI()
	{
		// Swatch x is w divided by a falling constant: at w = 1024 the first sits near x 201 and
		// the eighth near x 648, each 80 by 50 at y 40. They are drawn in the label style rather
		// than the button style.
		if (GUI.Button(new Rect(w / 5.1f, (float)40, (float)80, (float)50), btnTextureBlue, GUI.skin.label))
		{
			ChangeTexture(0);
			// Only the key of the group chosen by deger is written; the other group's saved value
			// stays as it was.
			if (deger == 0) PlayerPrefs.SetInt("ChosenColor", 0);
			if (deger == 1) PlayerPrefs.SetInt("jantRenk", 0);
			Debug.Log("ChosenColor = Blue");
			// Requires an AudioSource on this GameObject, or the null result throws.
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(impact1);
		}
		if (GUI.Button(new Rect(w / 3.8f, (float)40, (float)80, (float)50), btnTextureRed, GUI.skin.label))
		{
			ChangeTexture(1);
			if (deger == 0) PlayerPrefs.SetInt("ChosenColor", 1);
			if (deger == 1) PlayerPrefs.SetInt("jantRenk", 1);
			Debug.Log("ChosenColor = Red");
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(impact1);
		}
		if (GUI.Button(new Rect(w / 3.1f, (float)40, (float)80, (float)50), btnTextureGreen, GUI.skin.label))
		{
			ChangeTexture(2);
			if (deger == 0) PlayerPrefs.SetInt("ChosenColor", 2);
			if (deger == 1) PlayerPrefs.SetInt("jantRenk", 2);
			Debug.Log("ChosenColor = Green");
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(impact1);
		}
		if (GUI.Button(new Rect(w / 2.6f, (float)40, (float)80, (float)50), btnTextureYellow, GUI.skin.label))
		{
			ChangeTexture(3);
			if (deger == 0) PlayerPrefs.SetInt("ChosenColor", 3);
			if (deger == 1) PlayerPrefs.SetInt("jantRenk", 3);
			Debug.Log("ChosenColor = Yellow");
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(impact1);
		}
		if (GUI.Button(new Rect(w / 2.24f, (float)40, (float)80, (float)50), btnTexturePurple, GUI.skin.label))
		{
			ChangeTexture(4);
			if (deger == 0) PlayerPrefs.SetInt("ChosenColor", 4);
			if (deger == 1) PlayerPrefs.SetInt("jantRenk", 4);
			Debug.Log("ChosenColor = Purple");
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(impact1);
		}
		if (GUI.Button(new Rect(w / 1.97f, (float)40, (float)80, (float)50), btnTextureTeal, GUI.skin.label))
		{
			ChangeTexture(5);
			if (deger == 0) PlayerPrefs.SetInt("ChosenColor", 5);
			if (deger == 1) PlayerPrefs.SetInt("jantRenk", 5);
			Debug.Log("ChosenColor = Teal");
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(impact1);
		}
		if (GUI.Button(new Rect(w / 1.76f, (float)40, (float)80, (float)50), btnTextureGray, GUI.skin.label))
		{
			ChangeTexture(6);
			if (deger == 0) PlayerPrefs.SetInt("ChosenColor", 6);
			if (deger == 1) PlayerPrefs.SetInt("jantRenk", 6);
			Debug.Log("ChosenColor = Gray");
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(impact1);
		}
		// The last swatch is index 7, so textures[8] can only be applied from a saved value read
		// in Start.
		if (GUI.Button(new Rect(w / 1.58f, (float)40, (float)80, (float)50), btnTextureWhite, GUI.skin.label))
		{
			ChangeTexture(7);
			if (deger == 0) PlayerPrefs.SetInt("ChosenColor", 7);
			if (deger == 1) PlayerPrefs.SetInt("jantRenk", 7);
			Debug.Log("ChosenColor = White");
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(impact1);
		}
		// Switches the swatches to the rims and saves the rims' colour, which ChangeTexture keeps in
		// jantRenk.
		if (GUI.Button(new Rect(w / 1.38f, (float)27, (float)80, (float)70), jantBtnTexture03, GUI.skin.label))
		{
			PlayerPrefs.SetInt("jantRenk", jantRenk);
			deger = 1;
		}
		// Switches the swatches back to the body and saves the body's colour, kept in ChosenColor.
		if (GUI.Button(new Rect(w / 1.28f, (float)27, (float)80, (float)70), jantBtnTexture04, GUI.skin.label))
		{
			PlayerPrefs.SetInt("ChosenColor", ChosenColor);
			deger = 0;
		}
	}

	/// <summary>
	/// color must not be negative, because only the upper bound is checked. An index past the end
	/// of textures returns with no change; otherwise color is kept in ChosenColor or jantRenk, the
	/// field of the group painted. This writes sharedMaterial, so every object using these
	/// materials changes as well.
	/// </summary>
	public virtual void ChangeTexture(int color)
	{
		// When deger is neither 0 nor 1, neither branch runs and nothing changes.
		if (deger == 0)
		{
			if (color >= textures.Length) return;
			ChosenColor = color;
			vehicle01.GetComponent<Renderer>().sharedMaterial.mainTexture = textures[color];
			vehicle02.GetComponent<Renderer>().sharedMaterial.mainTexture = textures[color];
			vehicle03.GetComponent<Renderer>().sharedMaterial.mainTexture = textures[color];
			vehicle04.GetComponent<Renderer>().sharedMaterial.mainTexture = textures[color];
		}
		// deger is not changed above, so at most one branch runs per call.
		if (deger == 1)
		{
			if (color >= textures.Length) return;
			jantRenk = color;
			jantRenk01.GetComponent<Renderer>().sharedMaterial.mainTexture = textures[color];
			jantRenk02.GetComponent<Renderer>().sharedMaterial.mainTexture = textures[color];
			jantRenk03.GetComponent<Renderer>().sharedMaterial.mainTexture = textures[color];
			jantRenk04.GetComponent<Renderer>().sharedMaterial.mainTexture = textures[color];
		}
	}

	public virtual void Main()
	{
	}
}
