/*
 * Checks the level's smaller scripts one at a time through the stub engine: the light trigger, the
 * ad callers, the walking animations, the jeep, self-destroy, the terrain enabler and the
 * wireframe camera. Each test opens scene5 with an empty layout and makes the few objects a script
 * reads. It then runs 0.02 s frames and reads back components, positions or the log.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class SceneryTests {
	[Fact]
	public void ThePlayerSwitchesOffTheFiveLights() {
		Open("scene5");
		var trigger = Make<LightTriggerScript>("LightTrigger");
		trigger.gameObject.AddComponent<Collider>().isTrigger = true;
		var lights = new Light[5];
		for (int i = 0; i < 5; i++) lights[i] = Make<Light>("Light" + i);
		(trigger.object1, trigger.object2, trigger.object3, trigger.object4, trigger.object5) =
			(lights[0].gameObject, lights[1].gameObject, lights[2].gameObject, lights[3].gameObject, lights[4].gameObject);
		// Every object here stands at the origin, so the player's collider touches the trigger in
		// the first frame.
		Make<Collider>("Player").tag = "Player";
		Run();
		Assert.All(lights, light => Assert.False(light.enabled));
	}

	[Fact]
	public void AdsShowTheBannerAndEachNetworksInterstitial() {
		Open("scene5");
		AdsManager.bannerView.Hide();
		var log = Log();
		Make<AdsCaller>("Ads");
		// 48 frames leave the banner hidden and five more show it, so it appears between 0.96 and
		// 1.06 s.
		Run(0.96f);
		Assert.False(AdsManager.bannerView.shown);
		Run(0.1f);
		Assert.True(AdsManager.bannerView.shown);
		Assert.Contains("AdMob interstitial shown", log.ToString());

		foreach (var starter in new System.Action[] { () => Make<au>("au"), () => Make<NewBehaviourScript>("AdTest") }) {
			AdsManager.bannerView.Hide();
			starter();
			Run();
			Assert.True(AdsManager.bannerView.shown);
		}
		// Each label is a button text that Engine.Click presses for one frame, and a fresh log
		// must hold only that network's line.
		foreach (var (label, network) in new[] { ("Admob Interstial", "AdMob"), ("leadbolt", "Leadbolt"), ("hyzape", "Heyzap") }) {
			log = Log();
			Engine.Click(label);
			Run();
			Assert.Equal(network + " interstitial shown", log.ToString().Trim());
		}
	}

	[Fact]
	public void WalkersWalkAndEnFacesThePlayer() {
		Open("scene5");
		var player = Make("Player");
		player.transform.position = new Vector3(5, 0, 0);
		var walker = Make<Animation>("Walker");
		walker.gameObject.AddComponent<en>();
		var zombie = Make<Animation>("Zombie");
		zombie.gameObject.AddComponent<enemyanim>();
		Run();
		Assert.True(walker.IsPlaying("WalkForward") && zombie.IsPlaying("WalkForward"));
		// The walker at the origin faces the player at x = 5, and then at z = -5.
		Assert.Equal(1, walker.transform.forward.x, 3);
		player.transform.position = new Vector3(0, 0, -5);
		Run();
		Assert.Equal(-1, walker.transform.forward.z, 3);
	}

	[Fact]
	public void TheJeepDrivesForFifteenSecondsThenStands() {
		Open("scene5");
		var jeep = Make<JeepTranslate>("Jeep").transform;
		Run(14.9f);
		// 745 frames at 0.2 units each make 149 units, checked to one decimal place.
		Assert.Equal(0.2f * 745, jeep.position.z, 1);
		Run(0.2f);
		float stop = jeep.position.z;
		Run(1);
		Assert.Equal(stop, jeep.position.z);
	}

	[Fact]
	public void SelfDestroyTurnsItsObjectOffAfterThreeSeconds() {
		Open("scene5");
		var smoke = Make<SelfDestroy>("Smoke").gameObject;
		Run(2.9f);
		Assert.True(smoke.activeSelf);
		Run(0.2f);
		Assert.False(smoke.activeSelf);
	}

	[Fact]
	public void TheTerrainIsTurnedOnAtStart() {
		Open("scene5");
		var enabler = Make<TerrainEnabler>("TerrainEnabler");
		enabler.terrain = Make("Terrain", false);
		Run();
		Assert.True(enabler.terrain.activeSelf);
	}

	[Fact]
	public void TheWireframeCameraDrawsItsFrameInWireframeOnly() {
		Open("scene5");
		var cam = Make<tm.CameraWireframe>("Main Camera");
		Run();
		Assert.False(Engine.wireframeDrawn);
		cam.doEffect = true;
		Run();
		Assert.True(Engine.wireframeDrawn);
		Assert.False(GL.wireframe);
	}
}
