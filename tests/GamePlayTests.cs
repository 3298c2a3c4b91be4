using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The camera script of the built scene and the bus picked for this test, shared by the helpers
/// below.
/// </summary>
public class GamePlayTests : Play {
	SmoothFollow follow;
	GameObject bus;

	/// <summary>The gameplay scene for the level and bus selected, after its first frame.</summary>
	void Start(int level = 0, int selectedBus = 0) {
		// The choices go into PlayerPrefs before BuildGamePlay so the built scene starts from
		// them; selectedBus also indexes follow.buses, so the two must agree.
		PlayerPrefs.SetInt("SelectLevel", level);
		PlayerPrefs.SetInt("SelectBus", selectedBus);
		follow = Scenes.BuildGamePlay();
		bus = follow.buses[selectedBus];
		// One frame lets the scene's scripts run before a test asserts anything.
		Host.RunFrame(Frame);
	}

	/// <summary>
	/// Sends the message to each named object with the bus's Collider as its argument, as a contact
	/// would; a name not in the scene makes Find return null and the call throw.
	/// </summary>
	void Send(string message, params string[] objects) {
		foreach (string name in objects)
			GameObject.Find(name).SendMessage(message, bus.GetComponent<Collider>());
	}

	[Fact]
	public void LevelStartShowsTheSelectedLevelAndBusAtItsStartPoint() {
		PlayerPrefs.SetInt("SelectLevel", 2);
		PlayerPrefs.SetInt("SelectBus", 1);
		follow = Scenes.BuildGamePlay();
		follow.GetComponent<CamManager>().enabled = false;
		Host.RunFrame(Frame);

		// Level 2 and bus 1 are zero-based indexes: exactly one of the 30 levels and one of the 10
		// buses is active, and CurrentLevel is stored one-based as 3.
		Assert.Equal(new[] { 2 }, Enumerable.Range(0, 30).Where(i => follow.Levels[i].activeSelf));
		Assert.Equal(new[] { 1 }, Enumerable.Range(0, 10).Where(i => follow.buses[i].activeSelf));
		Assert.Equal(32, follow.distance);
		Assert.Equal(10, follow.height);
		Assert.Equal(follow.busPos[2].transform.position, follow.buses[1].transform.position);
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.False(follow.freeRide.activeSelf);
		Assert.Same(follow.skyBox[2], RenderSettings.skybox);
		Assert.Equal(new[] { "Trigger1", "Trigger2", "Trigger3", "Trigger4" }, new Component[] { follow.pr, follow.pr2, follow.pr3, follow.pr4 }.Select(t => t.name));
		Assert.Equal("CamLocation5", follow.camLocation5.name);
	}

	[Fact]
	public void FreeRideHidesEveryLevelAndStartsAtTheFreeRidePoint() {
		// FreeRide 1 overrides the level choice; Env 2 selects skyBox[3], one past the stored
		// value.
		PlayerPrefs.SetInt("FreeRide", 1);
		PlayerPrefs.SetInt("Env", 2);
		Start();

		Assert.True(follow.freeRide.activeSelf);
		Assert.DoesNotContain(follow.Levels, l => l.activeSelf);
		Assert.Same(follow.skyBox[3], RenderSettings.skybox);
		Assert.Equal(follow.freeRide.transform.position, bus.transform.position);
		Assert.Null(follow.pr);
	}

	[Fact]
	public void ParkedInTrigger1And2TheCameraEasesToCamLocation1() {
		Start();
		Assert.Equal(1, follow.CamSwitcher);
		// Driving to z 102 parks the bus where Trigger1 and Trigger2 both hold it; one second
		// later the camera must have covered more than 80% of its gap to CamLocation1.
		Scenes.Drive(bus, new Vector3(0, 0.7f, 102), 2);
		float before = Distance(follow.transform.position, follow.camLocation1.transform.position);
		Scenes.Run(1);

		Assert.Equal(0, follow.CamSwitcher);
		Assert.True(Distance(follow.transform.position, follow.camLocation1.transform.position) < before * 0.2f);
	}

	[Fact]
	public void Trigger3And4MoveTheCameraToCamLocation2AfterThreeSeconds() {
		Start();
		Send("OnTriggerEnter", "Trigger3", "Trigger4");
		// 2.9 and then 0.2 seconds straddle the 3-second delay: the mode is still 0 just before it
		// and 2 just after.
		Scenes.Run(2.9f);
		Assert.Equal(0, follow.CamSwitcher);
		Scenes.Run(0.2f);
		Assert.Equal(2, follow.CamSwitcher);
	}

	[Fact]
	public void Trigger1And2WinOverTrigger3And4AndOneTriggerAloneKeepsTheMode() {
		Start();
		// One trigger alone leaves the mode at 1; with all four entered it ends at 0, so the first
		// pair wins over the second even after the 3-second delay has passed.
		Send("OnTriggerEnter", "Trigger1");
		Scenes.Run(1);
		Assert.Equal(1, follow.CamSwitcher);

		Send("OnTriggerEnter", "Trigger2", "Trigger3", "Trigger4");
		Scenes.Run(4);
		Assert.Equal(0, follow.CamSwitcher);
		Assert.False(follow.isCamMode);

		// Leaving all four triggers puts the mode back at 1 within a single frame.
		Send("OnTriggerExit", "Trigger1", "Trigger2", "Trigger3", "Trigger4");
		Host.RunFrame(Frame);
		Assert.Equal(1, follow.CamSwitcher);
	}

	[Theory]
	[InlineData(1, 3)]
	[InlineData(2, 4)]
	[InlineData(3, 5)]
	public void CamSelectionPicksTheCameraLocation(int selection, int mode) {
		Start();
		// camSelection 1, 2 and 3 map to modes 3, 4 and 5, each matching the CamLocation of that
		// number; only mode 3 puts the camera exactly there, the others share x and z but sit at
		// another height.
		InGameManager.camSelection = selection;
		Host.RunFrame(Frame);

		Assert.Equal(mode, follow.CamSwitcher);
		Vector3 location = GameObject.Find("CamLocation" + mode).transform.position;
		Assert.Equal(location.x, follow.transform.position.x, 3);
		Assert.Equal(location.z, follow.transform.position.z, 3);
		if (mode == 3)
			Assert.Equal(location, follow.transform.position);
		else
			Assert.NotEqual(location.y, follow.transform.position.y);
	}

	[Fact]
	public void CCyclesFollowOrbitAndStillHandingTargetAndDistanceOn() {
		Start();
		CamManager manager = follow.GetComponent<CamManager>();
		MouseOrbit orbit = follow.GetComponent<MouseOrbit>();
		// C moves from following to orbiting: the orbit gets the bus as its target and the
		// manager's dist of 20 as its distance, and follow.height becomes a third of it, 20 / 3 ≈
		// 6.67.
		manager.dist = 20;
		Input.PressKey(KeyCode.C);
		Host.RunFrame(Frame);

		Assert.True(orbit.enabled);
		Assert.False(follow.enabled);
		Assert.Same(bus.transform, orbit.target);
		Assert.Equal(20, Distance(follow.transform.position, bus.transform.position), 3);
		Assert.Equal(20 / 3f, follow.height);

		// A second press stops both scripts, so driving the bus on leaves the camera where it was;
		// a third press returns to following.
		Input.PressKey(KeyCode.C);
		Host.RunFrame(Frame);
		Vector3 still = follow.transform.position;
		Scenes.Drive(bus, new Vector3(0, 0.7f, 30), 1);
		Assert.False(orbit.enabled || follow.enabled);
		Assert.Equal(still, follow.transform.position);

		Input.PressKey(KeyCode.C);
		Host.RunFrame(Frame);
		Assert.True(follow.enabled);
		Assert.False(orbit.enabled);
	}

	[Fact]
	public void ThePlayerAtTheSignalTurnsItRedForFiveSeconds() {
		Start();
		Assert.True(GameObject.Find("GreenLight1") && !GameObject.Find("RedLight1") && !GameObject.Find("Blockers"));
		// Ground entering the signal changes nothing; only the bus reaching it at z 55 turns it
		// red and raises Blockers.
		GameObject.Find("Signal").SendMessage("OnTriggerEnter", GameObject.Find("Ground").GetComponent<Collider>());
		Assert.Null(GameObject.Find("RedLight1"));

		Scenes.Drive(bus, new Vector3(0, 0.7f, 55), 1);
		Assert.True(GameObject.Find("RedLight2") && GameObject.Find("Blockers") && !GameObject.Find("GreenLight4"));
		// The crossing cars still run at 3.5 seconds; by 5 seconds the light is green again and
		// both cars are gone.
		Scenes.Run(3.5f);
		Assert.NotNull(GameObject.Find("CrossingCar1"));
		Scenes.Run(1.5f);
		Assert.True(GameObject.Find("GreenLight4") && !GameObject.Find("RedLight2"));
		Assert.Null(GameObject.Find("CrossingCar1"));
		Assert.Null(GameObject.Find("CrossingCar2"));
	}

	[Fact]
	public void AntiRollBarPushesTheTwoSidesApartByTheirTravelDifference() {
		Start();
		// The box is centred at x -1.2, z 3, where the first wheel sits, with its top at y 0.1, so
		// that wheel's suspension travels further than its partner's.
		new GameObject("Bump").AddComponent<Collider>().bounds = new Bounds(new Vector3(-1.2f, 0.05f, 3), new Vector3(1, 0.1f, 1));
		Host.RunFrame(Frame);

		// Left travel (0.6 - 0.5) / 0.3, right (0.7 - 0.5) / 0.3: 1667 each way, 1.2 from the centre.
		Rigidbody body = bus.GetComponent<Rigidbody>();
		// The equal and opposite forces cancel in totalForce.y, while AddForceAtPosition adds the
		// cross product of lever and force, so the two 1667 pushes 1.2 from the centre give about
		// 2000 each and -4000 together in z.
		Assert.Equal(0, body.totalForce.y, 2);
		Assert.Equal(-4000, body.totalTorque.z, 0);
	}

	[Fact]
	public void WheelSitsOnTheGroundOrHangsAtFullDroop() {
		Start();
		Transform wheel = bus.transform.GetComponentsInChildren<NewWheelPosition>()[0].transform;
		Assert.Equal(new Vector3(-1.2f, 0.5f, 3), wheel.position);
		Assert.Equal(0, wheel.rotation.eulerAngles.x, 2);

		Scenes.Drive(bus, new Vector3(0, 0.7f, 100), Frame);
		// It follows the bus, keeping the same 3-unit offset along z.
		Assert.Equal(new Vector3(-1.2f, 0.5f, 103), wheel.position);

		bus.transform.position = new Vector3(0, 10, 0);
		Host.RunFrame(Frame);
		// At height 10 the downward cast of suspensionDistance plus radius, 0.3 + 0.5 by default,
		// hits nothing, so the wheel hangs 0.3 lower, at 9.7.
		Assert.Equal(9.7f, wheel.position.y, 4);
	}

	[Fact]
	public void RayTurnsATenthOfADegreeAFrame() {
		// The ray needs no scene: two frames of -0.1 degrees each wrap the z angle from 0 to
		// 359.8.
		Transform ray = new GameObject("Ray").AddComponent<RayRotation>().transform;
		Host.RunFrame(Frame);
		Host.RunFrame(Frame);
		Assert.Equal(359.8f, ray.eulerAngles.z, 3);
	}
}
