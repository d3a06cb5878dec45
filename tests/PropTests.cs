/*
 * Checks the sound players and level props one at a time on bare objects. Sounds are driven
 * through their static Mee instances and clip lengths. Props get trigger and collision messages
 * through SendMessage, from colliders whose tag names the wheel. Host frames advance time, timers
 * and non-kinematic rigidbodies, so each check sits just before or after the delay under test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PropTests : SceneTest {

	/// <summary>
	/// Only the length is set, and it decides when a clip has finished and the next may start.
	/// </summary>
	static AudioClip Clip(float length) {
		return new AudioClip { length = length };
	}

	/// <summary>
	/// Wraps a fresh object named and tagged as given, so a prop can tell which wheel hit it.
	/// </summary>
	static Collision Hit(string tag) {
		return new Collision { gameObject = Wheel(tag).gameObject };
	}

	[Fact]
	public void MenuSoundsPlayOnlyWhenNothingPlays() {
		GameObject menu = new GameObject("Menu");
		AudioSource audio = menu.AddComponent<AudioSource>();
		Menusound sound = menu.AddComponent<Menusound>();
		sound.Clicklips = new[] { Clip(0.2f), Clip(1) };
		sound.Menusounds = new[] { Clip(3), Clip(3) };
		// One frame runs Start before Menusound.Mee is used. The 0.2 s click is still playing when
		// Playclip(1) is asked, so the click stays, and by 0.45 s Menusounds[1] has taken over.
		Host.Frame();
		Menusound.Mee.Clicksound();
		Menusound.Mee.Playclip(1);
		Assert.Same(sound.Clicklips[0], audio.clip);
		Host.Run(0.45f);
		Assert.Same(sound.Menusounds[1], audio.clip);
		Assert.True(audio.isPlaying);
		audio.Stop();
		// Menus plays nothing for 1.7 s and has started Menusounds[0] by 1.8 s.
		Menusound.Mee.Menus();
		Host.Run(1.7f);
		Assert.False(audio.isPlaying);
		Host.Run(0.1f);
		Assert.True(audio.isPlaying);
		Assert.Same(sound.Menusounds[0], audio.clip);
		audio.Stop();
		sound.Clicklips[0] = Clip(1);
		Menusound.Mee.Clicksound();
		Host.Run(0.45f);
		Assert.Same(sound.Clicklips[0], audio.clip);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LevelSoundsPlayTheIntroOnlyInTheIntroAndTheClipsAsked(bool intro) {
		// Isintro is static and set for each case. Nothing plays at 1.4 s, and by 1.6 s clip 9
		// plays only in the intro, while Playclip starts its clip at once either way.
		SmoothFollowCs.Isintro = intro;
		GameObject level = new GameObject("Sounds");
		AudioSource audio = level.AddComponent<AudioSource>();
		Soundmanager sounds = level.AddComponent<Soundmanager>();
		sounds.Clips = Enumerable.Range(0, 10).Select(i => Clip(5)).ToArray();
		Host.Run(1.4f);
		Assert.False(audio.isPlaying);
		Host.Run(0.2f);
		Assert.Equal(intro, audio.isPlaying && audio.clip == sounds.Clips[9]);
		Soundmanager.Mee.Playclip(2);
		Assert.True(audio.isPlaying);
		Assert.Same(sounds.Clips[2], audio.clip);
	}

	[Fact]
	public void BridgeFallsWhenTheRearWheelLeavesAndComesBack() {
		GameObject bridge = new GameObject("Bridge");
		bridge.transform.position = new Vector3(1, 2, 0);
		bridge.transform.eulerAngles = new Vector3(0, 0, 10);
		Rigidbody body = bridge.AddComponent<Rigidbody>();
		body.isKinematic = true;
		body.useGravity = false;
		Bridge script = bridge.AddComponent<Bridge>();
		script.effect = new GameObject("Effect");
		script.effect.transform.position = new Vector3(3, 1, 0);
		script.Blast = new GameObject("Blast");
		Host.Frame();
		bridge.SendMessage("OnCollisionExit", Hit("Frontwheel"));
		Host.Run(0.2f);
		Assert.True(body.isKinematic);
		Assert.Null(GameObject.Find("Blast(Clone)"));
		// Only a leaving rear wheel sets the bridge off. The blast copy appears at once at the
		// effect's position, 3,1. Within 0.15 s the body turns dynamic with gravity, and the copy
		// is gone about 1.35 s after.
		bridge.SendMessage("OnCollisionExit", Hit("Rearwheel"));
		Assert.Equal(new Vector3(3, 1, 0), At("Blast(Clone)"));
		Host.Run(0.15f);
		Assert.True(body.useGravity);
		Assert.False(body.isKinematic);
		Host.Run(1.2f);
		Assert.Null(GameObject.Find("Blast(Clone)"));
		// Host.Frame lets a non-kinematic body fall. Finding the bridge back at 1,2 with 10
		// degrees, kinematic and without gravity, therefore shows it was reset.
		Host.Run(5.1f);
		Assert.Equal(new Vector3(1, 2, 0), At("Bridge"));
		Assert.Equal(10, bridge.transform.eulerAngles.z);
		Assert.True(body.isKinematic);
		Assert.False(body.useGravity);
	}

	[Fact]
	public void MovetoMovesItsObjectWhenAWheelEnters() {
		Moveto mover = new GameObject("Trigger").AddComponent<Moveto>();
		mover.Moveobj = new GameObject("Gate");
		mover.Moveaxis = "y";
		mover.Movevalue = 4;
		mover.Timetofinish = 1;
		// A Player-tagged trigger moves nothing, while a Rearwheel moves Gate from y 0 to 4 within
		// Timetofinish, 1 s.
		mover.gameObject.SendMessage("OnTriggerEnter", Wheel("Player"));
		Host.Run(1.1f);
		Assert.Equal(0, At("Gate").y);
		mover.gameObject.SendMessage("OnTriggerEnter", Wheel("Rearwheel"));
		Host.Run(1.1f);
		Assert.Equal(4, At("Gate").y, 4);
	}

	[Fact]
	public void RotatetoTurnsItsObjectOnTheFrontWheel() {
		Rotateto rotator = new GameObject("Trigger").AddComponent<Rotateto>();
		rotator.Objecttorotate = new GameObject("Plank");
		rotator.Rotateaxis = "z";
		rotator.Rotatevalue = 45;
		rotator.gameObject.SendMessage("OnTriggerEnter", Wheel("Frontwheel"));
		Host.Run(0.6f);
		Assert.Equal(45, rotator.Objecttorotate.transform.eulerAngles.z, 4);
		rotator.Rotatevalue = 90;
		// Collision messages are ignored until Iscollision is set. After that, the same collision
		// turns the plank to the new value, 90.
		rotator.gameObject.SendMessage("OnCollisionEnter", Hit("Frontwheel"));
		Host.Run(0.6f);
		Assert.Equal(45, rotator.Objecttorotate.transform.eulerAngles.z, 4);
		rotator.Iscollision = true;
		rotator.gameObject.SendMessage("OnCollisionEnter", Hit("Frontwheel"));
		Host.Run(0.6f);
		Assert.Equal(90, rotator.Objecttorotate.transform.eulerAngles.z, 4);
	}

	[Fact]
	public void RopeAndJarSwingBackAndForth() {
		RopeJarAnimScript jar = new GameObject("Jar").AddComponent<RopeJarAnimScript>();
		jar.axis = "z";
		RopeJarAnimScript rope = new GameObject("Rope").AddComponent<RopeJarAnimScript>();
		rope.ismoveto = true;
		rope.moveaxis = "x";
		rope.movefrom = -2;
		rope.moveto = 2;
		rope.movetime = 1;
		// After each second the jar's z is -80, 80, -80 and the rope's x is -2, -2, 2.
		float[] swings = { -80, 80, -80 }, moves = { -2, -2, 2 };
		Host.Frame();
		for (int i = 0; i < 3; i++) {
			Host.Run(1);
			Assert.Equal(swings[i], jar.transform.eulerAngles.z, 4);
			Assert.Equal(moves[i], At("Rope").x, 4);
		}
	}

	/// <summary>
	/// Two pieces at x -1 and 1 start with colliders off and no rigidbody, and the blast effect is
	/// a separate object.
	/// </summary>
	enablerigids Breakable() {
		enablerigids breakable = new GameObject("Crate").AddComponent<enablerigids>();
		breakable.blastobj = new GameObject("Pieces").transform;
		foreach (float x in new float[] { -1, 1 }) {
			GameObject piece = new GameObject("Piece");
			piece.transform.parent = breakable.blastobj;
			piece.transform.position = new Vector3(x, 0, 0);
			piece.AddComponent<Collider>().enabled = false;
		}
		breakable.blasteffect = new GameObject("Blast").transform;
		return breakable;
	}

	[Fact]
	public void BreakableObjectFliesApartASecondAfterTheFrontWheel() {
		enablerigids breakable = Breakable();
		breakable.gameObject.SendMessage("OnTriggerEnter", Wheel("Frontwheel"));
		Host.Run(0.9f);
		Assert.All(breakable.blastobj.Cast<Transform>(), piece => Assert.Null(piece.rigidbody));
		Host.Run(0.2f);
		Assert.All(breakable.blastobj.Cast<Transform>(), piece => {
			Assert.Equal(0.1f, piece.rigidbody.mass);
			Assert.Equal(RigidbodyInterpolation.Interpolate, piece.rigidbody.interpolation);
			Assert.True(piece.collider.enabled);
			Assert.True(piece.rigidbody.velocity.z > 0 && piece.rigidbody.velocity.x * piece.position.x > 0);
		});
		Assert.NotNull(GameObject.Find("Blast(Clone)"));
		Host.Run(1);
		Assert.Null(GameObject.Find("Blast(Clone)"));
	}

	[Fact]
	public void SpaceBreaksItTooButOtherObjectsDoNot() {
		enablerigids breakable = Breakable();
		breakable.gameObject.SendMessage("OnTriggerEnter", Wheel("Rearwheel"));
		Host.Run(1.2f);
		Assert.All(breakable.blastobj.Cast<Transform>(), piece => Assert.Null(piece.rigidbody));
		// Host.Press holds the key for a single frame, since Host.Frame resets pressed to None at
		// its end, and that one Space frame must break the crate.
		Host.Press(KeyCode.Space);
		Host.Run(1.1f);
		Assert.All(breakable.blastobj.Cast<Transform>(), piece => Assert.NotNull(piece.rigidbody));
	}
}
