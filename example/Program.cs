// The host's part, as a scene and the engine would do it: builds the objects, sets the scripts'
// public fields, calls Start, OnGUI and Update on the command line's input, and prints the result.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	// In the swatches' index order.
	static readonly string[] colours = { "Blue", "Red", "Green", "Yellow", "Purple", "Teal", "Gray", "White", "HotPink" };

	/// <summary>
	/// The job is the first argument and the rest is its input. The method returns 2 for an unknown
	/// job or for a wheel job without exactly five numbers, and 0 otherwise. For example, "wheel
	/// 100 0 0 0.5 3" builds the wheel and runs three Update frames.
	/// </summary>
	public static int Main(string[] args)
	{
		string job = args.FirstOrDefault();
		string[] input = args.Skip(1).ToArray();
		if (job == "garage")
		{
			VehicleGraphicsManager garage = Garage();
			// The lambda runs after Start and again after each click, so it reports the current
			// texture of the first body and the first rim.
			Pick(garage.Start, garage.OnGUI, () => "body " + Shown(garage.vehicle01) + ", rims " + Shown(garage.jantRenk01), input);
		}
		else if (job == "paint")
		{
			VehicleTextureManager paint = Paint();
			Pick(paint.Start, paint.OnGUI, () => "body " + Shown(paint.vehicle01), input);
		}
		else if (job == "wheel" && input.Length == 5)
		{
			// float.Parse uses the current culture and throws on text that is not a number, so a
			// bad argument ends the run with an exception.
			float[] values = input.Select(float.Parse).ToArray();
			WheelAlignScript wheel = Wheel(values[0], values[1], values[2], values[3]);
			// The cast truncates the frame count, so 2.7 runs two frames and zero or a negative
			// count runs none.
			for (int frame = 0; frame < (int)values[4]; frame++) wheel.Update();
			Vector3 position = wheel.transform.position;
			// The copy count covers every Instantiate call since the program started, since the
			// list is static.
			Console.WriteLine("position (" + position.x + ", " + position.y + ", " + position.z + "), RotationValue " + wheel.RotationValue + ", SlipPrefab copies " + UnityEngine.Object.instantiated.Count);
		}
		else
		{
			Console.Error.WriteLine("usage: garage X,Y ... | paint X,Y ... | wheel RPM STEER SLIP GROUND FRAMES");
			return 2;
		}
		return 0;
	}

	// Start, then one OnGUI pass a click at each X,Y; prints what is shown after each.
	static void Pick(Action start, Action onGUI, Func<string> shown, string[] points)
	{
		start();
		Console.WriteLine(shown());
		foreach (string point in points)
		{
			// Each point is "X,Y", such as "540,60", with x right and y down from the top left. A
			// point without a comma throws on xy[1].
			float[] xy = point.Split(',').Select(float.Parse).ToArray();
			GUI.Click(xy[0], xy[1], onGUI);
			Console.WriteLine(shown());
		}
	}

	/// <summary>
	/// The texture's implicit bool is false only for null, which gives "none". Painted always sets
	/// a material, so sharedMaterial is not null here.
	/// </summary>
	static string Shown(Renderer renderer)
	{
		Texture texture = renderer.sharedMaterial.mainTexture;
		return texture ? texture.name : "none";
	}

	/// <summary>
	/// The new material has no mainTexture, so Shown reports "none" until a script assigns one.
	/// </summary>
	public static Renderer Painted(string name)
	{
		Renderer renderer = new GameObject(name).AddComponent<Renderer>();
		renderer.sharedMaterial = new Material();
		return renderer;
	}

	/// <summary>
	/// Each call makes nine new textures named in the colours order, so index 0 is Blue and index 8
	/// is HotPink.
	/// </summary>
	public static Texture2D[] Textures()
	{
		return colours.Select(colour => new Texture2D { name = colour }).ToArray();
	}

	public static VehicleGraphicsManager Garage()
	{
		// Screen is static, so this 1920 by 1080 size stays for everything built or run
		// afterwards.
		Screen.width = 1920;
		Screen.height = 1080;
		GameObject picker = new GameObject("Garage");
		// The AudioSource sits on the same GameObject as the garage, so GetComponent<AudioSource>
		// called from the garage finds it.
		picker.AddComponent<AudioSource>();
		VehicleGraphicsManager garage = picker.AddComponent<VehicleGraphicsManager>();
		garage.vehicle01 = Painted("body 1");
		garage.vehicle02 = Painted("body 2");
		garage.vehicle03 = Painted("body 3");
		garage.vehicle04 = Painted("body 4");
		garage.jantRenk01 = Painted("rim 1");
		garage.jantRenk02 = Painted("rim 2");
		garage.jantRenk03 = Painted("rim 3");
		garage.jantRenk04 = Painted("rim 4");
		// PlayOneShot prints the clip's name, so a played click shows up as "PlayOneShot click".
		garage.impact1 = new AudioClip { name = "click" };
		garage.textures = Textures();
		return garage;
	}

	public static VehicleTextureManager Paint()
	{
		VehicleTextureManager paint = new GameObject("Paint").AddComponent<VehicleTextureManager>();
		paint.vehicle01 = Painted("body");
		paint.textures = Textures();
		return paint;
	}

	public static WheelAlignScript Wheel(float rpm, float steer, float slip, float ground)
	{
		WheelCollider collider = new GameObject("Collider").AddComponent<WheelCollider>();
		collider.center = new Vector3(0, 1, 0);
		collider.radius = 0.4f;
		collider.suspensionDistance = 0.2f;
		collider.rpm = rpm;
		collider.steerAngle = steer;
		collider.groundHit.sidewaysSlip = slip;
		// Both the ground height and the frame time are static, so they hold for every wheel until
		// they are set again.
		Physics.groundHeight = ground;
		Time.deltaTime = 0.02f;
		WheelAlignScript wheel = new GameObject("Wheel").AddComponent<WheelAlignScript>();
		wheel.CorrespondingCollider = collider;
		// Copies of the prefab are named "SlipPrefab(Clone)" and are added to Object.instantiated.
		wheel.SlipPrefab = new GameObject("SlipPrefab");
		return wheel;
	}
}
