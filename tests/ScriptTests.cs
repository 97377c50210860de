/*
 * xUnit tests build each script through Program's builders, drive it with Start, GUI.Click and
 * Update, and check textures, saved preferences, printed output and spawned copies. xUnit creates
 * a new instance for each test, so the constructor runs before every test. It clears the saved
 * preferences and the copy list, and it captures console output. Parallel runs are disabled
 * because all of that state is static.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in keeps static state: the preferences file, the click, the screen and the ground.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	/// <summary>
	/// The tests search this output for the printed "PlayOneShot" and "LoadLevel" lines.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public ScriptTests()
	{
		// Deleting a missing file does not throw, and with no file GetInt returns 0 for every key.
		File.Delete("PlayerPrefs.txt");
		UnityEngine.Object.instantiated.Clear();
		Console.SetOut(output);
	}

	static void AssertShows(string colour, params Renderer[] renderers)
	{
		foreach (Renderer renderer in renderers) Assert.Equal(colour, renderer.sharedMaterial.mainTexture.name);
	}

	static void AssertBody(VehicleGraphicsManager garage, string colour)
	{
		AssertShows(colour, garage.vehicle01, garage.vehicle02, garage.vehicle03, garage.vehicle04);
	}

	static void AssertRims(VehicleGraphicsManager garage, string colour)
	{
		AssertShows(colour, garage.jantRenk01, garage.jantRenk02, garage.jantRenk03, garage.jantRenk04);
	}

	[Fact]
	public void GarageStartPutsTheSavedColoursOnBodyAndRims()
	{
		// With nothing saved, both groups show index 0, which is Blue.
		VehicleGraphicsManager garage = Program.Garage();
		garage.Start();
		AssertBody(garage, "Blue");
		AssertRims(garage, "Blue");

		// Index 5 is Teal and index 3 is Yellow in Program's colour order.
		PlayerPrefs.SetInt("ChosenColor", 5);
		PlayerPrefs.SetInt("jantRenk", 3);
		garage = Program.Garage();
		garage.Start();
		AssertBody(garage, "Teal");
		AssertRims(garage, "Yellow");

		// Index 9 is one past the last texture, so Start leaves the body's earlier texture in
		// place while the rims still show Yellow.
		PlayerPrefs.SetInt("ChosenColor", 9);
		garage = Program.Garage();
		Texture2D paintedBefore = new Texture2D();
		garage.vehicle01.sharedMaterial.mainTexture = paintedBefore;
		garage.Start();
		Assert.Same(paintedBefore, garage.vehicle01.sharedMaterial.mainTexture);
		AssertRims(garage, "Yellow");
	}

	[Fact]
	public void GarageSwatchClickRecoloursTheChosenGroupAndSavesIt()
	{
		VehicleGraphicsManager garage = Program.Garage();
		garage.Start();
		// The click at (540, 60) picks Red, index 1. It recolours the bodies, saves ChosenColor
		// and plays the click sound.
		GUI.Click(540, 60, garage.OnGUI);
		AssertBody(garage, "Red");
		Assert.Equal(1, PlayerPrefs.GetInt("ChosenColor"));
		Assert.Contains("PlayOneShot click", output.ToString());

		// After the button at (1420, 60), the Green swatch at (650, 60) recolours only the rims
		// and saves under jantRenk.
		GUI.Click(1420, 60, garage.OnGUI);
		GUI.Click(650, 60, garage.OnGUI);
		AssertRims(garage, "Green");
		AssertBody(garage, "Red");
		Assert.Equal(2, PlayerPrefs.GetInt("jantRenk"));
	}

	[Fact]
	public void GarageSwitchButtonsKeepTheColoursEachGroupShows()
	{
		VehicleGraphicsManager garage = Program.Garage();
		garage.Start();
		GUI.Click(540, 60, garage.OnGUI);
		GUI.Click(1420, 60, garage.OnGUI);
		GUI.Click(650, 60, garage.OnGUI);
		GUI.Click(1420, 60, garage.OnGUI);
		GUI.Click(1540, 60, garage.OnGUI);
		// A fresh garage reads only the saved preferences, so Red bodies and Green rims show that
		// the switch clicks kept both saves.
		garage = Program.Garage();
		garage.Start();
		AssertBody(garage, "Red");
		AssertRims(garage, "Green");
	}

	[Fact]
	public void PaintPickerRestoresPaintsSavesAndLoadsTheLevel()
	{
		// Index 4 is Purple.
		PlayerPrefs.SetInt("ChosenColor", 4);
		VehicleTextureManager paint = Program.Paint();
		paint.Start();
		AssertShows("Purple", paint.vehicle01);

		// The swatch at (680, 50) is HotPink, index 8, and the click saves it.
		GUI.Click(680, 50, paint.OnGUI);
		AssertShows("HotPink", paint.vehicle01);
		Assert.Equal(8, PlayerPrefs.GetInt("ChosenColor"));

		GUI.Click(50, 100, paint.OnGUI);
		Assert.Contains("LoadLevel WorldScene", output.ToString());
	}

	[Fact]
	public void ChangeTexturePastTheEndChangesNoMaterial()
	{
		VehicleGraphicsManager garage = Program.Garage();
		garage.Start();
		// Index 9 is out of range both before and after deger is set to 1, and the materials stay
		// Blue.
		garage.ChangeTexture(9);
		garage.deger = 1;
		garage.ChangeTexture(9);
		AssertBody(garage, "Blue");
		AssertRims(garage, "Blue");

		VehicleTextureManager paint = Program.Paint();
		paint.Start();
		paint.ChangeTexture(9);
		AssertShows("Blue", paint.vehicle01);
	}

	[Fact]
	public void WheelSitsOnTheGroundOrAtFullTravelAndTurnsWithRpm()
	{
		// The expected height 0.9 is the ground at 0.5 plus the radius of 0.4. The expected 12
		// matches 100 rpm, which is 600 degrees a second, over one 0.02 s frame.
		WheelAlignScript wheel = Program.Wheel(100, 0, 0, 0.5f);
		wheel.Update();
		Assert.Equal(0.9f, wheel.transform.position.y, 4);
		Assert.Equal(12, wheel.RotationValue, 4);

		// Ground at 0 lies 1 below the collider centre, beyond the radius plus travel of 0.6. The
		// expected 0.8 is the centre minus the suspension distance of 0.2.
		Physics.groundHeight = 0;
		wheel.Update();
		Assert.Equal(0.8f, wheel.transform.position.y, 4);
		Assert.Equal(24, wheel.RotationValue, 4);
	}

	[Fact]
	public void WheelSpawnsOneSlipMarkAFrameOnlyOverTheSlipLimit()
	{
		// With a slip of -1.6, each of the two frames spawns one copy, and the second copy sits at
		// the contact point's z of 2.
		WheelAlignScript wheel = Program.Wheel(0, 0, -1.6f, 0);
		wheel.CorrespondingCollider.groundHit.point = new Vector3(1, 0, 2);
		wheel.Update();
		wheel.Update();
		Assert.Equal(2, UnityEngine.Object.instantiated.Count);
		Assert.Equal(2, UnityEngine.Object.instantiated[1].transform.position.z);

		// A slip of 1.5 spawns nothing, and with no SlipPrefab even a slip of 2 spawns nothing.
		wheel.CorrespondingCollider.groundHit.sidewaysSlip = 1.5f;
		wheel.Update();
		wheel.CorrespondingCollider.groundHit.sidewaysSlip = 2;
		wheel.SlipPrefab = null;
		wheel.Update();
		Assert.Equal(2, UnityEngine.Object.instantiated.Count);
	}

	[Fact]
	public void EnumsKeepTheirDeclarationOrderNumbers()
	{
		Assert.Equal(new[] { 0, 1, 2 }, (int[])Enum.GetValues(typeof(ConstraintAxis)));
		Assert.Equal(0, (int)ControlState.WaitingForFirstTouch);
		Assert.Equal(4, (int)ControlState.ZoomingCamera);
		Assert.Equal(6, (int)ControlState.WaitingForNoFingers);
	}
}
