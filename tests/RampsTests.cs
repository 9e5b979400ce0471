/*
 * The ramps puzzle: the spheres turn the ramps, the right order sets them moving, and
 * makechild carries the player on what he stands on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RampsTests
{
	Text line = Scene.Level (4);
	/// <summary>
	/// Index 0 is unused, so indexes 1 to 4 match Sphere001 to Sphere004 and Ramp1 to Ramp4.
	/// </summary>
	GameObject[] spheres = new GameObject[5], ramps = new GameObject[5];
	GameObject pointB = Scene.On ("pointB");

	// Sphere00N carries RampN's script; RampN moves between where it is and pointB once freed.
	public RampsTests ()
	{
		// Whatismoved goes on the main camera, whose sound the first test checks after a sphere
		// tap.
		Camera.main.gameObject.AddComponent<Whatismoved> ();
		Scene.On ("Bostacle");
		Scene.On ("Boole", typeof (AudioSource));
		// The null at index 0 keeps each script at its sphere's number.
		System.Type[] scripts = { null, typeof (Ramp1), typeof (Ramp2), typeof (Ramp3), typeof (Ramp4) };
		for (int i = 1; i <= 4; i++) {
			spheres[i] = Scene.On ("Sphere00" + i, scripts[i], typeof (BoxCollider));
			// Spheres rest at local y 17.27. A tap lowers one to 13.34, and 0.3 s later it is
			// back.
			spheres[i].transform.localPosition = new Vector3 (i, 17.27f, 0);
			ramps[i] = Scene.Obj ("Ramp" + i, typeof (moveramps), typeof (BoxCollider));
			ramps[i].transform.rotation = Quaternion.Euler (0, 180, 0);
			// moveramps stays disabled until the right order is complete. The y angle of 180 is
			// the rest pose checked after a wrong order.
			ramps[i].GetComponent<moveramps> ().enabled = false;
			ramps[i].GetComponent<moveramps> ().pointB = pointB.transform;
			ramps[i].GetComponent<moveramps> ().speed = 0.5f;
			ramps[i].SetActive (true);
		}
		// pointB is placed at z 10, the end each freed ramp moves toward.
		pointB.transform.position = new Vector3 (0, 0, 10);
		Player.Step ();
	}

	[Fact]
	public void RampsTurnedInOrderSetThemMovingAndTheBooleRolls ()
	{
		// Sphere002 turns Ramp1 to x 90 and disables its own collider.
		Player.Tap (spheres[2]);
		Assert.Equal (13.34f, spheres[2].transform.localPosition.y, 3);
		Assert.Equal (90, ramps[1].transform.eulerAngles.x, 1);
		Assert.False (spheres[2].GetComponent<BoxCollider> ().enabled);
		Assert.True (Scene.Playing ("Main Camera"));
		Player.Wait (0.3f);
		Assert.Equal (17.27f, spheres[2].transform.localPosition.y, 3);
		// The order 2, 3, 1, 4 frees every ramp and hides every sphere.
		Player.Tap (spheres[3]);
		Player.Tap (spheres[1]);
		Player.Tap (spheres[4]);
		Assert.Equal ("Nice! Now, carefully…", line.text);
		for (int i = 1; i <= 4; i++)
			Assert.True (ramps[i].GetComponent<moveramps> ().enabled && !spheres[i].activeSelf);
		Assert.True (Scene.Playing ("Boole"));
		Vector3 start = new Vector3 (0, 0, -7), end = pointB.transform.position, before = ramps[1].transform.position;
		Player.Wait (1);
		Vector3 now = ramps[1].transform.position;
		Assert.True (now != before);
		// The two distances add up to the whole only when now lies on the segment from (0, 0, −7)
		// to pointB, checked to three decimals. This shows Ramp1 moves in a straight line toward
		// pointB.
		Assert.Equal (Vector3.Distance (start, end), Vector3.Distance (start, now) + Vector3.Distance (now, end), 3);
		// Freeing the ramps also moves Bostacle to a positive x and turns Boole.
		Assert.True (GameObject.Find ("Bostacle").transform.position.x > 0);
		Assert.NotEqual (0, GameObject.Find ("Boole").transform.eulerAngles.y, 1);
		Player.Wait (1);
		Assert.Equal ("Nice! Now, carefully…", line.text);
	}

	[Fact]
	public void WrongOrderTurnsEveryRampBackAndFreesTheSpheres ()
	{
		// The order 2 then 4 is wrong. Ramp4 still turns, then within 0.5 s every ramp is back at
		// y 180 and x 0, and every sphere collider is on again.
		Player.Tap (spheres[2]);
		Player.Tap (spheres[4]);
		Assert.Equal (90, ramps[4].transform.eulerAngles.x, 1);
		Assert.False (spheres[4].GetComponent<BoxCollider> ().enabled);
		Player.Wait (0.5f);
		for (int i = 1; i <= 4; i++) {
			Assert.Equal (180, ramps[i].transform.eulerAngles.y, 1);
			Assert.Equal (0, ramps[i].transform.eulerAngles.x, 1);
			Assert.True (spheres[i].GetComponent<BoxCollider> ().enabled);
		}
		Assert.NotEqual ("Nice! Now, carefully…", line.text);
	}

	[Fact]
	public void MakechildCarriesThePlayerDropsTheVaseAndLetsGoAtTheFall ()
	{
		GameObject capsule = Scene.On ("Capsule", typeof (makechild)), vasi = Scene.On ("vasi", typeof (BoxCollider));
		// Entering the vase does not parent the capsule; only a ramp does.
		Scene.Enter (capsule, vasi);
		Assert.Null (capsule.transform.parent);
		ramps[1].AddComponent<BoxCollider> ();
		Scene.Enter (capsule, ramps[1]);
		Assert.Same (ramps[1].transform, capsule.transform.parent);
		// Landing on the ramp gives the vase a Rigidbody, and it is destroyed within 3 s.
		Assert.NotNull (vasi.GetComponent<Rigidbody> ());
		// Moving the parent ramp 2 along z carries the child capsule to z 2.
		ramps[1].transform.position += new Vector3 (0, 0, 2);
		Assert.Equal (2, capsule.transform.position.z, 3);
		Player.Wait (3);
		Assert.True (vasi == null);
		// Entering playfall4 clears the parent.
		Scene.Enter (capsule, Scene.On ("playfall4", typeof (BoxCollider)));
		Assert.Null (capsule.transform.parent);
	}
}
