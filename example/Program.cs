// The start: plays the engine's part and prints what the scripts did.
using System;
using UnityEngine;

// Each object gets a fresh GameObject named for it; the stub's AddComponent also adds any Collider
// to the list that Physics.Raycast scans.
T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
string V(Vector3 v) => $"({v.x:0.##}, {v.y:0.##}, {v.z:0.##})";

var gui = Add<controlScript>("GUI");
var drive = Add<DriveScript>("Truck");
var body = drive.gameObject.AddComponent<Rigidbody>();
var mass = drive.gameObject.AddComponent<setMass>();
mass.centerOfMass = new GameObject("CenterOfMass").transform;
mass.centerOfMass.localPosition = new Vector3(0, -0.5f, 0.3f);
var hit = drive.gameObject.AddComponent<hitSomething>();
hit.guiController = gui;
var wheel = Add<TouchSteering>("SteeringWheel");
// Radius 1 puts the touches made below, 0.8 units from the centre, inside the wheel's sphere.
wheel.gameObject.AddComponent<Collider>().radius = 1;
wheel.camToUse = Add<Camera>("Camera");
// At z = -10 the camera's rays, cast along +z through screen points, reach the wheel at the
// origin.
wheel.camToUse.transform.position = new Vector3(0, 0, -10);
wheel.vehicleScript = drive;
var cab = Add<cabSteering>("Cab");
cab.wheelDegree = wheel;
var spin = Add<WheelAlignmentScript>("Wheel");
var board = Add<wheelBoardAlignment>("BoardWheel");
spin.CorrespondingCollider = Add<WheelCollider>("WheelCollider");
board.CorrespondingCollider = Add<WheelCollider>("BoardWheelCollider");
var anims = Add<handleAnimsT>("Excavator");
anims.excavatorAnimHolder = anims.gameObject;
var clip = anims.gameObject.AddComponent<Animation>();
var sand = Add<ParticleEmitter>("SandParticles");
anims.sandParticleExcT = sand.gameObject;
anims.bucketSandPlane = new GameObject("BucketSand");
var park = Add<Parkingspace>("ParkingSpace");
park.controllerGui = gui;
park.loadCheck = Add<trailerLoad>("Trailer");

// The stub host calls no lifecycle methods, so Start runs here by hand. The ticks below call the
// repeating delegate, which stays null until InvokeRepeating binds it.
mass.Start(); wheel.Start(); cab.Start();
Console.WriteLine($"1. centerOfMass {V(body.centerOfMass)}");
// Angles run clockwise from straight up. Each -1 is a tick with no touch, so the wheel is let go.
foreach (var a in new[] { 30, 60, 90, 120, -1, -1, -1 }) {
	// For 30 degrees this gives (0.4, 0.69), which is 0.8 units from the wheel's centre.
	var at = new Vector2(0.8f * MathF.Sin(a * Mathf.Deg2Rad), 0.8f * MathF.Cos(a * Mathf.Deg2Rad));
	Input.touches = a < 0 ? new Touch[0] : new[] { new Touch { position = at } };
	wheel.repeating();
	// Runs after the wheel's tick, so the cab follows this tick's turn.
	cab.Update();
	Console.WriteLine($"2. {(a < 0 ? "lifted" : "at " + a)}: turn {wheel.normalizedTurn:0.###}, input {drive.steeringInput:0.###}, wheel z {wheel.transform.eulerAngles.z:0.#}, cab {V(cab.transform.eulerAngles)}");
}
// The stub has no clock, so the step length is set by hand.
Time.deltaTime = 0.02f;
foreach (var w in new[] { spin.CorrespondingCollider, board.CorrespondingCollider }) { w.rpm = 60; w.steerAngle = 20; }
for (int i = 0; i < 3; i++) {
	spin.FixedUpdate();
	board.FixedUpdate();
	Console.WriteLine($"3. wheel {V(spin.transform.eulerAngles)}, board wheel {V(board.transform.eulerAngles)}");
}
anims.doneLoading();
park.loadCheck.loadingFinished = true;
Console.WriteLine($"4. emit {sand.emit}, sand {sand.gameObject.activeSelf}, bucket sand {anims.bucketSandPlane.activeSelf}, playing {clip.playing}");
// The Untagged entry is not counted, as the tests check, so the fourth ParkingTrigger arrives with
// the last entry, after the trailer is marked loaded.
foreach (var tag in new[] { "ParkingTrigger", "ParkingTrigger", "Untagged", "ParkingTrigger", "ParkingTrigger" }) {
	park.OnTriggerEnter(new GameObject("Trigger") { tag = tag }.AddComponent<Collider>());
	Console.WriteLine($"5. {tag} in: done {gui.done}");
}
foreach (var tag in new[] { "noHit", "Untagged" }) {
	hit.OnCollisionEnter(new Collision { gameObject = new GameObject("Obstacle") { tag = tag } });
	Console.WriteLine($"6. hit {tag}: failed {gui.failed}");
}
