// The effects kit's placement scene (3).
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact loads scene 3 afresh through the harness, so positions and counts are measured from a
/// clean load.
/// </summary>
public class KitTests : PlayerTest
{
	[Fact]
	public void MarkerFollowsPointerOnGroundPlacesAndSelectionWraps()
	{
		// With the pointer at screen point (600, 240), the test expects the marker at x 9.623 on
		// the ground (y 0).
		Start(3, "mouse 600 240");
		Transform marker = Find("marker").transform;
		Assert.Equal(9.623f, marker.position.x, 3);
		Assert.Equal(0, marker.position.y, 3);
		// After the pointer moves to x 0, the marker is expected to stay at 9.623.
		Type("mouse 0 240");
		Assert.Equal(9.623f, marker.position.x, 3);
		// A half-second hold followed by release should leave five or six debris clones.
		Type("mouse 400 240 down", "wait 0.5", "mouse 400 240 up", "wait 0.2");
		Assert.InRange(Count("debris(Clone)"), 5, 6);
		GUIText label = Get<GUIText>("writeThis");
		Assert.Equal("0", label.text);
		// The label starts at 0 and is expected to read 1, 2, 0, 2, so the selection wraps forward
		// past 2 and backward past 0.
		Type("key Space", "key UpArrow");
		Assert.Equal("1", label.text);
		Type("wait 0.1", "key UpArrow");
		Assert.Equal("2", label.text);
		Type("wait 0.1", "key Space");
		Assert.Equal("0", label.text);
		Type("wait 0.1", "key DownArrow");
		Assert.Equal("2", label.text);
		// Selection 2 places one blast, at x 0 for pointer x 400.
		Type("mouse 400 240 down", "mouse 400 240 up");
		Assert.Equal(1, Count("blast(Clone)"));
		Assert.Equal(0, Find("blast(Clone)").transform.position.x, 3);
	}
	
	[Fact]
	public void EffectsMoveTurnScaleSoundActivateAndVanish()
	{
		// Sound is on for the first spawn. It is turned off before reactivating, and oneShots is
		// expected to stay at 1.
		PlayerPrefs.SetInt("isSound", 1);
		Start(3, "key DownArrow", "mouse 400 240 down", "mouse 400 240 up", "wait 0.5");
		Transform blast = Find("blast(Clone)").transform;
		AudioSource bang = Get<AudioSource>("blast(Clone)");
		Assert.Equal(0.52f, blast.position.y, 3);
		Assert.Equal(1, bang.oneShots);
		PlayerPrefs.SetInt("isSound", 0);
		Type("active blast(Clone) off", "active blast(Clone) on", "wait 0.16");
		Assert.Equal(1, bang.oneShots);
		// The blast is gone 1.02 s after placement (0.5 + 0.16 + 0.36), and activateThis comes on
		// 0.9 s after that.
		Type("wait 0.36");
		Assert.Null(Find("blast(Clone)"));
		Assert.False(On("activateThis"));
		Type("wait 0.9");
		Assert.True(On("activateThis"));
		
		// The ring's scale is traced over time: x is 1 at 0.38 s, y is 3 at 0.98 s, z is 3 at 1.98
		// s, x is 2.2 at 2.18 s and x is back to 1 at 2.48 s.
		Start(3, "key Space", "mouse 400 240 down", "mouse 400 240 up", "wait 0.38");
		Transform ring = Find("ring(Clone)").transform;
		Assert.Equal(1, ring.localScale.x, 3);
		Assert.Equal(36, ring.eulerAngles.y, 2);
		Type("wait 0.6");
		Assert.Equal(3, ring.localScale.y, 3);
		Type("wait 1");
		Assert.Equal(3, ring.localScale.z, 3);
		Type("wait 0.2");
		Assert.Equal(2.2f, ring.localScale.x, 3);
		Type("wait 0.3");
		Assert.Equal(1, ring.localScale.x, 3);
		
		// Each debris piece gets its own sideways speed in [-2, 2]. The first piece rises above
		// 0.5 by 0.4 s and is below 0 by 1.4 s.
		Start(3, "mouse 400 240 down", "wait 0.1", "mouse 400 240 up");
		GameObject[] debris = Engine.objects.FindAll(obj => obj.name == "debris(Clone)").ToArray();
		float[] sideways = System.Array.ConvertAll(debris, one => one.GetComponent<moveThisAdvanced>().translationSpeedZ);
		Assert.NotEqual(sideways[0], sideways[1]);
		Assert.All(sideways, speed => Assert.InRange(speed, -2, 2));
		Type("wait 0.3");
		Assert.True(debris[0].transform.position.y > 0.5f);
		Type("wait 1");
		Assert.True(debris[0].transform.position.y < 0);
	}
}
