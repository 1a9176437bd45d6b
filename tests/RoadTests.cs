/*
 * Tests the road and scenery scripts: traffic setup, lane-changing cars and overtake counting, and
 * stage and time-of-day environment choice. It also covers endless road spawning and clearing, the
 * orbit and pinch-zoom cameras, and the editor gizmo and fence placer. Helpers save the
 * PlayerPrefs each script reads before adding it, then run frames. Scene objects are created with
 * the exact names and tags the scripts look for. Several facts drive collision and trigger
 * handlers directly with SendMessage instead of physics, and Input.touches or Input.keysHeld for
 * input.
 */
using UnityEngine;
using Xunit;

public class RoadTests : Scene
{
	static TrafficScript Traffic (int gamemode, int trafficmode)
	{
		PlayerPrefs.SetInt ("gamemode", gamemode);
		PlayerPrefs.SetInt ("trafficmode", trafficmode);
		TrafficScript traffic = Add<TrafficScript> ("Traffic");
		traffic.onewayTraffic = Obj ("oneway");
		traffic.twowaytraffic = Obj ("twoway");
		Frames (1);
		return traffic;
	}

	[Fact]
	public void J13_TrafficDrivesChangesLanesAndCountsEachOvertakeOnce ()
	{
		// gamemode 0 shows one-way traffic for trafficmode 0 and two-way traffic for trafficmode
		// 1. gamemode 2 shows neither.
		TrafficScript oneway = Traffic (0, 0), twoway = Traffic (0, 1), none = Traffic (2, 0);
		Assert.True (oneway.onewayTraffic.activeSelf && !oneway.twowaytraffic.activeSelf);
		Assert.True (twoway.twowaytraffic.activeSelf && !twoway.onewayTraffic.activeSelf);
		Assert.False (none.onewayTraffic.activeSelf || none.twowaytraffic.activeSelf);

		// At speed 10, one 0.1 s frame moves the car 1 unit along −z.
		CarMovement car = Add<CarMovement> ("car");
		car.speed = 10;
		Transform wheel = Add<wheelscript> ("wheel").transform;
		// The lane car's name encodes its lane. L1left and L1right are the z values of the two
		// lane edges, 3 and 10.
		LaneScript lane = LaneCar ("L1Rcar");
		lane.L1left = 3;
		lane.L1right = 10;
		Transform frontWheel = Obj ("LF_Wheel").transform;
		Frames (1);
		Assert.Equal (-1f, car.transform.position.z, 3);
		Assert.Equal (-0.0087f, wheel.rotation.x, 4);

		// After 2.7 s the car has renamed itself L1Lcar, switched on its left light, moved into z
		// 0.01–3 and turned the front wheel 30 degrees.
		Frames (26);
		Assert.Equal ("L1Lcar", lane.name);
		Assert.True (lane.LLight.activeSelf);
		Assert.InRange (lane.transform.position.z, 0.01f, 3f);
		Assert.Equal (30f, frontWheel.localEulerAngles.y);
		// Another 3 s ends the move and turns the light off. Another 3 s sends it back to L1Rcar
		// with the right light on.
		Frames (30);
		Assert.False (lane.move || lane.LLight.activeSelf);
		Frames (30);
		Assert.Equal ("L1Rcar", lane.name);
		Assert.True (lane.RLight.activeSelf);

		// Two entries count one overtake. A Pass after that still leaves 1, because its exit only
		// re-arms the counter. The next Pass's entry makes 2.
		Collider player = Obj ("Player", "Player").AddComponent<BoxCollider> ();
		lane.gameObject.SendMessage ("OnTriggerEnter", player);
		lane.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (1, PlayerPrefs.GetInt ("OverTake"));
		Pass (lane, player);
		Assert.Equal (1, PlayerPrefs.GetInt ("OverTake"));
		Pass (lane, player);
		Assert.Equal (2, PlayerPrefs.GetInt ("OverTake"));

		// An untagged collider leaves the car alone. A collider tagged Ready destroys it.
		car.gameObject.SendMessage ("OnCollisionEnter", new Collision (Obj ("road")));
		Assert.NotNull (GameObject.Find ("car"));
		car.gameObject.SendMessage ("OnCollisionEnter", new Collision (Obj ("road", "Ready")));
		Assert.Null (GameObject.Find ("car"));
	}

	static EnviromentController Environment (int stage, int sky)
	{
		// GamePlay is reloaded so each call starts from an empty scene.
		Application.LoadLevel ("GamePlay");
		PlayerPrefs.SetInt ("stagemode", stage);
		PlayerPrefs.SetInt ("skyboxmode", sky);
		EnviromentController env = Add<EnviromentController> ("Environment");
		// Every public Material and Texture field gets its own instance named after the field, so
		// Assert.Same can tell which one the controller chose.
		foreach (System.Reflection.FieldInfo field in typeof (EnviromentController).GetFields ())
			if (field.FieldType == typeof (Material))
				field.SetValue (env, new Material { name = field.Name });
			else if (field.FieldType == typeof (Texture))
				field.SetValue (env, new Texture { name = field.Name });
		env.DLight1 = Add<Light> ("DLight1").gameObject;
		env.DLight2 = Add<Light> ("DLight2").gameObject;
		// rain and snow are found by name. Ambient light starts white so any change is visible.
		Obj ("rain");
		Obj ("snow");
		GrassController grass = Add<GrassController> ("Grass");
		grass.trees = new[] { Obj ("trees0"), Obj ("trees1"), Obj ("trees2") };
		RenderSettings.ambientLight = Color.white;
		Frames (12);
		return env;
	}

	[Fact]
	public void J11_StageAndTimeOfDayPickTexturesSkyLightsWeatherAndTrees ()
	{
		// Stage 2 with sky 2 gives snow textures, the night skybox, DLight2 at 0.15 and unchanged
		// white ambient. Only snow is on, and only trees2 is kept.
		EnviromentController env = Environment (2, 2);
		Assert.Same (env.SnowRoadTexture, env.Roadmaterial.mainTexture);
		Assert.Same (env.snowtreestexture, env.Treesmaterial1.mainTexture);
		Assert.Same (env.W_nightskybox, RenderSettings.skybox);
		Assert.Equal (0.15f, env.DLight2.GetComponent<Light> ().intensity);
		Assert.Equal (Color.white, RenderSettings.ambientLight);
		Assert.True (env.snow.activeSelf && !env.rain.activeSelf);
		Assert.True (GameObject.Find ("trees2") != null && GameObject.Find ("trees0") == null);

		// Stage 1 with sky 0 gives the desert road, the morning skybox, DLight1 at 0.45 and grey
		// 0.3 ambient. No weather is on, and trees1 is kept while trees2 is removed.
		env = Environment (1, 0);
		Assert.Same (env.DesertRoadTexture, env.Roadmaterial.mainTexture);
		Assert.Same (env.D_mrngskybox, RenderSettings.skybox);
		Assert.Equal (0.45f, env.DLight1.GetComponent<Light> ().intensity);
		Assert.Equal (new Color (0.3f, 0.3f, 0.3f), RenderSettings.ambientLight);
		Assert.False (env.snow.activeSelf || env.rain.activeSelf);
		Assert.True (GameObject.Find ("trees1") != null && GameObject.Find ("trees2") == null);

		// Stage 0 with sky 1 gives the evening skybox, DLight1 at 0.29 and rain.
		env = Environment (0, 1);
		Assert.Same (env.H_eveningskybox, RenderSettings.skybox);
		Assert.Equal (0.29f, env.DLight1.GetComponent<Light> ().intensity);
		Assert.True (env.rain.activeSelf && !env.snow.activeSelf);
	}

	[Fact]
	public void J12_EachRoadTriggerSpawnsTheNextSectionAndClearsPassedOnes ()
	{
		// bikes[1] is shown from the saved SelectedBike. Stage 3 draws sections from cityblocks,
		// whose three entries are the same city prefab.
		PlayerPrefs.SetInt ("SelectedBike", 1);
		PlayerPrefs.SetInt ("stagemode", 3);
		RoadController roads = Add<RoadController> ("Roads");
		roads.tag = "RoadController";
		roads.bikes = new[] { Obj ("bike0"), Obj ("bike1") };
		// The prefab holds a TagChanger, a RoadTrigger and that trigger's clearer collider. It
		// sits under an inactive parent, so its own scripts stay idle.
		GameObject city = Obj ("city");
		roads.cityblocks = new[] { city, city, city };
		Obj ("TagChanger").AddComponent<TagChanger> ().transform.parent = city.transform;
		RoadDestroyScript cityTrigger = Add<RoadDestroyScript> ("RoadTrigger");
		cityTrigger.transform.parent = city.transform;
		cityTrigger.TrafficDestroy = Obj ("TrafficDestroy");
		BoxCollider cityClearer = cityTrigger.TrafficDestroy.AddComponent<BoxCollider> ();
		cityClearer.transform.parent = city.transform;
		city.transform.parent = Obj ("prefabs", "Untagged", false).transform;
		// The scene's trigger keeps its clearer disabled until the player enters. The "old
		// section" is tagged Ready so it can be cleared.
		RoadDestroyScript trigger = Add<RoadDestroyScript> ("RoadTrigger");
		trigger.TrafficDestroy = Obj ("TrafficDestroy");
		BoxCollider clearer = trigger.TrafficDestroy.AddComponent<BoxCollider> ();
		trigger.TrafficDestroy.AddComponent<TrafficDestroy> ();
		Collider player = Obj ("Player", "Player").AddComponent<BoxCollider> ();
		Obj ("old section", "Ready");
		Frames (1);
		Assert.True (roads.bikes [1].activeSelf && !roads.bikes [0].activeSelf);
		Assert.False (clearer.enabled);

		// Each entry spawns one section, 600 further along x. Two entries give clones whose
		// triggers sit at 600 and at 1200, and they also enable the clearer. After a frame the
		// Ready section is gone.
		trigger.gameObject.SendMessage ("OnTriggerEnter", player);
		trigger.gameObject.SendMessage ("OnTriggerEnter", player);
		GameObject[] sections = System.Array.FindAll (GameObject.FindGameObjectsWithTag ("Untagged"), g => g.name == "city(Clone)");
		Assert.Equal (2, sections.Length);
		Assert.Equal (1200, sections [1].transform.position.x);
		Assert.True (clearer.enabled);
		Frames (1);
		Assert.Null (GameObject.Find ("old section"));
		// The clone's clearer starts disabled while the prefab's own clearer stays enabled.
		// Entering the clone's trigger enables it.
		RoadDestroyScript sectionTrigger = sections [0].transform.FindChild ("RoadTrigger").GetComponent<RoadDestroyScript> ();
		Assert.Equal (600, sectionTrigger.transform.position.x);
		BoxCollider sectionClearer = sectionTrigger.TrafficDestroy.GetComponent<BoxCollider> ();
		Assert.True (cityClearer.enabled && !sectionClearer.enabled);
		sectionTrigger.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.True (sectionClearer.enabled);

		// The player entering a section's TagChanger retags that section Ready, and the next frame
		// removes every Ready object.
		GameObject passed = Object.Instantiate (roads.cityblocks [0], Vector3.zero, Quaternion.identity);
		passed.transform.FindChild ("TagChanger").gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal ("Ready", passed.tag);
		Frames (1);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Ready"));

		// A trafficcar that touches TrafficDestroy is removed at once.
		GameObject car = Obj ("car", "trafficcar");
		trigger.TrafficDestroy.SendMessage ("OnTriggerEnter", car.AddComponent<BoxCollider> ());
		Assert.Null (GameObject.Find ("car"));
		// DestroyTimer's object still exists after 1.9 s and is gone by 2.2 s.
		Add<DestroyTimer> ("timer");
		Frames (19);
		Assert.NotNull (GameObject.Find ("timer"));
		Frames (3);
		Assert.Null (GameObject.Find ("timer"));
	}

	[Fact]
	public void J16_CameraOrbitsAndPinchZoomsWithinBounds ()
	{
		// Ten frames of 0.1 s turn the camera about the target at the origin by π/9, which is 20
		// degrees. The start point (10, 0, 0) moves to (10 cos 20°, y, −10 sin 20°).
		Lookatrotate orbit = Add<Lookatrotate> ("orbit");
		orbit.target = Obj ("bike");
		orbit.transform.position = new Vector3 (10, 0, 0);
		Frames (10);
		Assert.Equal (10 * System.Math.Cos (System.Math.PI / 9), orbit.transform.position.x, 3);
		Assert.Equal (-10 * System.Math.Sin (System.Math.PI / 9), orbit.transform.position.z, 3);

		Camera camera = Add<Camera> ("camera");
		camera.gameObject.AddComponent<zoominzoomout> ();
		camera.orthographic = true;
		// Both touches move apart by 1 unit each: their previous positions are (1, 0) and (9, 0),
		// so the gap grows from 8 to 10 each frame.
		Input.touches = new[] {
			new Touch { position = new Vector2 (0, 0), deltaPosition = new Vector2 (-1, 0) },
			new Touch { position = new Vector2 (10, 0), deltaPosition = new Vector2 (1, 0) } };
		// The orthographic size is 4 after one frame. Ten more frames would pass below 0.1, and it
		// holds there.
		Frames (1);
		Assert.Equal (4f, camera.orthographicSize, 4);
		Frames (10);
		Assert.Equal (0.1f, camera.orthographicSize, 4);
		// In perspective mode the field of view is 40 after one frame. It drops by 1 per frame to
		// 30, then stops at 20 instead of 10.
		camera.orthographic = false;
		Frames (1);
		Assert.Equal (40f, camera.fieldOfView);
		Frames (10);
		Assert.Equal (30f, camera.fieldOfView);
		Frames (20);
		Assert.Equal (20f, camera.fieldOfView);
	}

	[Fact]
	public void J17_GizmoMatrixAndFencePlacedWhileCIsHeld ()
	{
		// The gizmo matrix places the object at (1, 2, 3) and scales it by GSize: 2 at [0, 0] and
		// translation z 3 at [2, 3]. Gizmos.color takes GColor.
		GizmoObject gizmo = Add<GizmoObject> ("gizmo");
		gizmo.transform.position = new Vector3 (1, 2, 3);
		gizmo.GSize = 2;
		gizmo.GColor = Color.red;
		gizmo.gameObject.SendMessage ("OnDrawGizmos", null);
		Assert.Equal (2f, Gizmos.matrix [0, 0]);
		Assert.Equal (3f, Gizmos.matrix [2, 3]);
		Assert.Equal (Color.red, Gizmos.color);

		// No fence is cloned until C is held. The clone then appears at the placer's x position,
		// 5.
		roadSideFence placer = Add<roadSideFence> ("placer");
		placer.transform.position = new Vector3 (5, 0, 0);
		placer.roadfenceobject = Obj ("fence");
		Frames (1);
		Assert.Null (GameObject.Find ("fence(Clone)"));
		Input.keysHeld.Add (KeyCode.C);
		Frames (1);
		Assert.Equal (5f, GameObject.Find ("fence(Clone)").transform.position.x);
	}
}
