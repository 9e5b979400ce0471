/*
 * Camera and looks: the pinch zoom, the camera following the player, and the small scripts
 * that set a look at start or on a timer.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CameraTests
{
	[Fact]
	public void TwoFingersZoomTheMainCameraButNotInLevelSix ()
	{
		// Each case gives a level, the camera's projection and the zoom expected after one frame:
		// the stub camera starts at field of view 60 and orthographic size 5, so level 3 should
		// narrow these to 59 and 4, while level 6 keeps 60.
		foreach (var (level, orthographic, zoom) in new[] { (3, false, 59f), (3, true, 4f), (6, false, 60f) }) {
			Scene.Level (level);
			Camera camera = Camera.main;
			camera.orthographic = orthographic;
			camera.gameObject.AddComponent<PinchZoom> ();
			Scene.On ("Capsule").transform.position = new Vector3 (10, 0, 0);
			// The fingers stand 100 apart and each moved 1 outward, so a frame earlier, at
			// position minus deltaPosition, they were 98 apart.
			Player.Touches (new Touch { position = new Vector2 (0, 0), deltaPosition = new Vector2 (-1, 0) },
				new Touch { position = new Vector2 (100, 0), deltaPosition = new Vector2 (1, 0) });
			Player.Step ();
			// Input.touches is static, so clearing it keeps the pinch out of the next case and of
			// other tests.
			Player.Touches ();
			Assert.Equal (zoom, orthographic ? camera.orthographicSize : camera.fieldOfView, 3);
			Assert.Equal (90, camera.transform.eulerAngles.y, 2);
		}
	}

	[Fact]
	public void CameraFollowsAndTheLooksAreSet ()
	{
		Scene.Level (7);
		var log = new StringWriter ();
		// The countdown prints to the console, so output is captured here and restored before the
		// last assert.
		System.Console.SetOut (log);
		Camera.main.gameObject.AddComponent<movecamera> ();
		Scene.On ("Capsule").transform.position = new Vector3 (3, 0, 0);
		GameObject image = Scene.Obj ("image", typeof (Blink)), skin = Scene.Obj ("skin", typeof (getup), typeof (Animator));
		image.GetComponent<Blink> ().imageToToggle = image.AddComponent<Text> ();
		skin.GetComponent<getup> ().animator = skin.GetComponent<Animator> ();
		GameObject body = Scene.On ("body", typeof (changemetallic), typeof (Renderer), typeof (CharacterController), typeof (CapsuleCollider), typeof (removecapsulecollider), typeof (countdowntimer));
		image.SetActive (true);
		skin.SetActive (true);
		Player.Step ();
		Assert.Equal (10, Camera.main.transform.position.x);
		Assert.Equal (1, body.GetComponent<Renderer> ().material.GetFloat ("_Metallic"));
		Assert.True (skin.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("getting_up"));
		Assert.False (body.GetComponent<CapsuleCollider> ().enabled);
		Player.Wait (0.6f);
		// Vector3 == allows a difference under 1e-5, which absorbs float rounding that an exact
		// comparison would trip on.
		Assert.True (image.transform.localScale == new Vector3 (0.7f, 2.8f, 2));
		Player.Wait (1);
		Assert.True (image.transform.localScale == new Vector3 (0.8f, 3, 2));
		Player.Wait (10);
		System.Console.SetOut (new StreamWriter (System.Console.OpenStandardOutput ()) { AutoFlush = true });
		Assert.Equal ("10 9 8 7 6 5 4 3 2 1 Countdown Complete!", log.ToString ().Replace (System.Environment.NewLine, " ").Trim ());
	}
}
