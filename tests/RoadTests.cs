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
		TrafficScript oneway = Traffic (0, 0), twoway = Traffic (0, 1), none = Traffic (2, 0);
		Assert.True (oneway.onewayTraffic.activeSelf && !oneway.twowaytraffic.activeSelf);
		Assert.True (twoway.twowaytraffic.activeSelf && !twoway.onewayTraffic.activeSelf);
		Assert.False (none.onewayTraffic.activeSelf || none.twowaytraffic.activeSelf);

		CarMovement car = Add<CarMovement> ("car");
		car.speed = 10;
		Transform wheel = Add<wheelscript> ("wheel").transform;
		LaneScript lane = LaneCar ("L1Rcar");
		lane.L1left = 3;
		lane.L1right = 10;
		Transform frontWheel = Obj ("LF_Wheel").transform;
		Frames (1);
		Assert.Equal (-1f, car.transform.position.z, 3);
		Assert.NotEqual (1f, wheel.rotation.w, 3);

		Frames (26);
		Assert.Equal ("L1Lcar", lane.name);
		Assert.True (lane.LLight.activeSelf);
		Assert.InRange (lane.transform.position.z, 0.01f, 3f);
		Assert.Equal (30f, frontWheel.localEulerAngles.y);
		Frames (30);
		Assert.False (lane.move || lane.LLight.activeSelf);
		Frames (30);
		Assert.Equal ("L1Rcar", lane.name);
		Assert.True (lane.RLight.activeSelf);

		Collider player = Obj ("Player", "Player").AddComponent<BoxCollider> ();
		lane.gameObject.SendMessage ("OnTriggerEnter", player);
		lane.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (1, PlayerPrefs.GetInt ("OverTake"));
		Pass (lane, player);
		Assert.Equal (1, PlayerPrefs.GetInt ("OverTake"));
		Pass (lane, player);
		Assert.Equal (2, PlayerPrefs.GetInt ("OverTake"));

		car.gameObject.SendMessage ("OnCollisionEnter", new Collision (Obj ("road")));
		Assert.NotNull (GameObject.Find ("car"));
		car.gameObject.SendMessage ("OnCollisionEnter", new Collision (Obj ("road", "Ready")));
		Assert.Null (GameObject.Find ("car"));
	}
}
