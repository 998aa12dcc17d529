/*
 * Checks each script against the stub engine by calling, in place of the host, Start, the delegate
 * bound by InvokeRepeating, Update, FixedUpdate and the trigger and collision callbacks. The
 * stub's static state is shared by every test: Input.touches, Time.deltaTime and the collider list
 * that Physics.Raycast scans. Each test therefore sets the inputs it reads before calling in.
 * Touches are placed 0.8 units from the wheel's centre, inside the radius-1 sphere that the
 * camera's ray must hit.
 */
using System;
using UnityEngine;
using Xunit;

// One class, so that its tests run one at a time: the raycast sees every collider made.
public class JobTests {
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// Compares rotations by the absolute dot product, because q and -q are the same rotation. For
	/// example, identity against (0, 0, 0, -1) gives a dot of -1, whose absolute value is 1.
	/// </summary>
	static void Same(Quaternion a, Quaternion b) => Assert.Equal(1, MathF.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w), 5);

	[Fact]
	public void TouchSteeringTurnsTheWheelAndSpringsBack() {
		var wheel = Add<TouchSteering>("SteeringWheel");
		wheel.gameObject.AddComponent<Collider>().radius = 1;
		wheel.camToUse = Add<Camera>("Camera");
		wheel.camToUse.transform.position = new Vector3(0, 0, -10);
		wheel.vehicleScript = Add<DriveScript>("Truck");
		wheel.Start();
		void Tick(params Vector2[] at) {
			Input.touches = Array.ConvertAll(at, p => new Touch { position = p });
			wheel.repeating();
		}
		// 0 degrees gives (0, 0.8) and 90 degrees gives (0.8, 0), both clockwise from straight up.
		void TouchAt(float degrees) => Tick(new Vector2(0.8f * MathF.Sin(degrees * Mathf.Deg2Rad), 0.8f * MathF.Cos(degrees * Mathf.Deg2Rad)));

		for (int a = 15; a <= 405; a += 30) TouchAt(a); // clockwise past 360 to 45
		Assert.Equal(1, wheel.normalizedTurn);
		// From the clamped 360, each step back of 30 degrees (45 to 15, then 15 to -15) takes 30
		// off, leaving 300 of 360.
		TouchAt(15);
		TouchAt(-15); // counter-clockwise past 0
		Assert.Equal(300f / 360, wheel.normalizedTurn, 4);
		Assert.Equal(wheel.normalizedTurn, wheel.vehicleScript.steeringInput);
		// A clockwise turn of 300 degrees is -300 about z, which eulerAngles reports within 0 to
		// 360 as 60.
		Assert.Equal(60, wheel.transform.eulerAngles.z, 2);
		Assert.True(wheel.checkTouch(new Vector2(0.5f, 0)));
		Assert.False(wheel.checkTouch(new Vector2(3, 0)));

		Tick(new Vector2(3, 0)); // misses the wheel: released
		Tick();
		// Two ticks after letting go, the turn has sprung back from 300 to 243 degrees of 360.
		Assert.Equal(243f / 360, wheel.normalizedTurn, 4);
		Assert.False(wheel.checkTouch(new Vector2(0.5f, 0)));
		for (int i = 0; i < 60; i++) Tick();
		Assert.Equal(0, wheel.normalizedTurn);
		// Start runs again so the 90 limit takes hold. The sweep below covers 120 degrees, which
		// is past that limit.
		wheel.MAX_ROTATION = 90; // set in the inspector
		wheel.Start();
		for (int a = 15; a <= 135; a += 30) TouchAt(a);
		Assert.Equal(1, wheel.normalizedTurn);
	}

	[Fact]
	public void CabTurnsAboutYFromItsStartRotation() {
		var cab = Add<cabSteering>("Cab");
		cab.wheelDegree = Add<TouchSteering>("SteeringWheel");
		cab.transform.localRotation = Quaternion.Euler(0, 30, 0);
		cab.Start();
		cab.wheelDegree.normalizedTurn = 0.25f;
		cab.Update();
		// A quarter turn adds 90 degrees about y to the 30 the cab started at.
		Assert.Equal(120, cab.transform.localRotation.eulerAngles.y, 2);
	}

	[Fact]
	public void ParkingIsDoneOnTheFourthTriggerInsideWhenLoaded() {
		var park = Add<Parkingspace>("ParkingSpace");
		park.controllerGui = Add<controlScript>("GUI");
		park.loadCheck = Add<trailerLoad>("Trailer");
		var trigger = new GameObject("Trigger") { tag = "ParkingTrigger" }.AddComponent<Collider>();
		for (int i = 0; i < 3; i++) park.OnTriggerEnter(trigger);
		park.OnTriggerEnter(new GameObject("Cone").AddComponent<Collider>());
		park.OnTriggerEnter(trigger);
		Assert.False(park.controllerGui.done); // four inside, not loaded
		park.loadCheck.loadingFinished = true;
		park.OnTriggerEnter(trigger);
		Assert.False(park.controllerGui.done); // five inside
		park.OnTriggerExit(trigger);
		park.OnTriggerExit(trigger);
		// The two exits bring the count from five to three. This entry makes four while the
		// trailer is loaded.
		park.OnTriggerEnter(trigger);
		Assert.True(park.controllerGui.done);
	}

	[Fact]
	public void ACollisionFailsTheLevelUnlessTaggedNoHit() {
		var hit = Add<hitSomething>("Truck");
		hit.guiController = Add<controlScript>("GUI");
		hit.OnCollisionEnter(new Collision { gameObject = new GameObject("Cone") { tag = "noHit" } });
		Assert.False(hit.guiController.failed);
		// A GameObject built without a tag has a null tag in the stub, which is not noHit.
		hit.OnCollisionEnter(new Collision { gameObject = new GameObject("Wall") });
		Assert.True(hit.guiController.failed);
	}

	[Fact]
	public void DoneLoadingStopsTheSandAndClosesTheBucket() {
		var anims = Add<handleAnimsT>("Excavator");
		anims.excavatorAnimHolder = Add<Animation>("AnimHolder").gameObject;
		anims.sandParticleExcT = Add<ParticleEmitter>("SandParticles").gameObject;
		anims.bucketSandPlane = new GameObject("BucketSand");
		anims.doneLoading();
		Assert.False(anims.sandParticleExcT.GetComponent<ParticleEmitter>().emit);
		Assert.False(anims.sandParticleExcT.activeSelf);
		Assert.False(anims.bucketSandPlane.activeSelf);
		Assert.Equal("bucketClose", anims.excavatorAnimHolder.GetComponent<Animation>().playing);
	}

	[Fact]
	public void SetMassMovesTheCentreOfMassToTheMarker() {
		var mass = Add<setMass>("Truck");
		mass.gameObject.AddComponent<Rigidbody>();
		mass.centerOfMass = new GameObject("CenterOfMass").transform;
		mass.centerOfMass.localPosition = new Vector3(0, -0.5f, 0.3f);
		mass.Start();
		// The stub's Vector3 compares field by field, so the marker's position must come through
		// unchanged.
		Assert.Equal(new Vector3(0, -0.5f, 0.3f), mass.GetComponent<Rigidbody>().centerOfMass);
	}

	[Fact]
	public void WheelModelsFollowTheirColliders() {
		var spin = Add<WheelAlignmentScript>("Wheel");
		var board = Add<wheelBoardAlignment>("BoardWheel");
		var collider = Add<WheelCollider>("WheelCollider");
		// A rotated collider keeps its rotation from being mistaken for identity in the checks
		// below.
		collider.transform.rotation = Quaternion.Euler(0, 0, 90);
		collider.rpm = 50;
		collider.steerAngle = 20;
		spin.CorrespondingCollider = board.CorrespondingCollider = collider;
		Time.deltaTime = 0.02f;
		for (int i = 0; i < 3; i++) { spin.FixedUpdate(); board.FixedUpdate(); }
		// Expects 12 degrees of spin about x (2 × 50 × 6 × 0.02) and the 20-degree steer, applied
		// on top of the collider's rotation. The board wheel below gets the steer alone.
		Same(collider.transform.rotation * Quaternion.Euler(2 * 50 * 6 * 0.02f, 20, 0), spin.transform.rotation);
		Same(collider.transform.rotation * Quaternion.Euler(0, 20, 0), board.transform.rotation);
	}
}
