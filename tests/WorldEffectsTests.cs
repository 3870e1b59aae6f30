/*
 * Checks the small effects scripts in the gameplay scene: spinners, a scrolling texture, fading
 * and timed blast lights, bullets, a door, the bike's tilt and collision logging. The fixed-time
 * checks run on one shared clock, so each expected value builds on the runs before it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldEffectsTests : World
{
	[Fact]
	public void World_effects_turn_scroll_fade_go_and_log_what_they_touch ()
	{
		Host.Load ("Loading");
		Host.Objects.First (g => g.name == "PoliceAI").SetActive (true);
		var wheel = GameObject.Find ("Wheel1").transform;
		var gun = GameObject.Find ("M6Gun").transform;
		var park = Find<Renderer> ("ParkMark1").material;
		var blast = Bug.GetComponent<Mission10Managescript> ().WhiteCarBlast;
		var faded = (GameObject)Object.Instantiate (blast);
		var bullet = new GameObject ("Bullet");
		bullet.AddComponent<BulletCS> ();
		// Registering the bullet as a prefab lets it be instantiated. One copy is left to expire
		// and one is hit.
		Host.Prefab (bullet);
		var spent = (GameObject)Object.Instantiate (bullet);
		var hit = (GameObject)Object.Instantiate (bullet);
		Host.Run (0.4f);
		Assert.Equal (1f, faded.GetComponent<Light> ().intensity);
		// After 0.4 s the turn angles imply about 90 degrees per second for the gun, 300 for the
		// wheel, and a texture scroll of 0.5 per second (0.2 / 0.4).
		Assert.InRange (Quaternion.Angle (Quaternion.identity, gun.localRotation), 35f, 37f);
		Assert.InRange (Quaternion.Angle (Quaternion.identity, wheel.localRotation), 119f, 121f);
		Assert.InRange (park.mainTextureOffset.y, 0.19f, 0.21f);
		// A bullet that touches a car collider is destroyed on the next frame.
		hit.SendMessage ("OnTriggerEnter", GameObject.Find ("CarR").GetComponent<Collider> ());
		Host.Frame ();
		Assert.False (hit);
		Host.Run (1.2f);
		// The blast light is at full intensity at 0.4 s and has faded to 0 by 1.6 s. The blast and
		// the unused bullet still exist at 4.9 s and are gone by 5.1 s.
		Assert.Equal (0f, faded.GetComponent<Light> ().intensity);
		Host.Run (3.3f);
		Assert.True (faded && spent);
		Host.Run (0.2f);
		Assert.False (faded || spent);
		var keyed = (GameObject)Object.Instantiate (blast);
		// Pressing Z destroys a blast instance on the next frame.
		Host.Press (KeyCode.Z);
		Host.Frame ();
		Assert.False (keyed);

		var door = GameObject.Find ("Door").GetComponent<Animator> ();
		door.enabled = true;
		// DoorStop disables the animator, and it is enabled again by the next frame.
		door.SendMessage ("DoorStop");
		Assert.False (door.enabled);
		Host.Frame ();
		Assert.True (door.enabled);
		var bike = GameObject.Find ("BikeModel").transform;
		Host.Axis ("Vertical", 1f);
		Host.Axis ("Horizontal", 1f);
		Host.Frame ();
		Assert.True (bike.rotation.x > 0f && bike.rotation.z < 0f);
		Host.Frame ();
		// With both axes held, the bike tilts forward and sideways and settles within two frames
		// at (0.2, 0, -0.2), angles that EulerAngles reads in radians.
		Assert.InRange (Quaternion.Angle (Quaternion.EulerAngles (0.2f, 0f, -0.2f), bike.rotation), 0f, 0.1f);
		GameObject.Find ("MissionRadar").SendMessage ("OnCollisionEnter", new Collision (GameObject.Find ("CarR")));
		GameObject.Find ("CarR").SendMessage ("OnCollisionEnter", new Collision (GameObject.Find ("Ambu")));
		// The radar logs a mission tag, and the car logs the name of what it hit, as the last two
		// log entries.
		Assert.Equal (new [] { "M15", "CollNameAmbu" }, Host.Log.Skip (Host.Log.Count - 2));
		Assert.Empty (Host.Errors);
	}
}
