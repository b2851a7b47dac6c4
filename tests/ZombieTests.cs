/*
 * Checks the zombie scripts through the stub engine: shooting and running in an alerted wave,
 * patrols, wake-up triggers, barriers, palm contacts and the invasion detector. Each test opens
 * scene5 with an empty layout and builds zombies from a collider, an agent, an animation and a
 * NavZombie. Colliders are brought together by position, as Hit does one frame at a time. Statics
 * such as getIntelligent, count and paused are set before use because they outlive a single test.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class ZombieTests {
	// A zombie as the levels hold one; a sleeping one has its agent and NavZombie off.
	static GameObject Zombie(string name, bool awake = true) {
		var zombie = Make<Collider>(name).gameObject;
		zombie.AddComponent<NavMeshAgent>().enabled = awake;
		zombie.AddComponent<Animation>();
		var nav = zombie.AddComponent<NavZombie>();
		(nav.points, nav.enabled) = (new Transform[0], awake);
		return zombie;
	}

	/// <summary>
	/// The player stands at z = 5 with health and a collider, and there is one zombie per tag, each
	/// a child of the wave at x = 0, 2, 4 and so on.
	/// </summary>
	static (AlertTheWave, DamageManager) AlertedWave(params string[] tags) {
		Open("scene5");
		var hero = Make<DamageManager>("Player");
		hero.tag = "Player";
		hero.gameObject.AddComponent<Collider>();
		hero.transform.position = new Vector3(0, 0, 5);
		var wave = Make<AlertTheWave>("Wave");
		wave.hero = hero.gameObject;
		for (int i = 0; i < tags.Length; i++) {
			var zombie = Zombie("Human" + i);
			zombie.tag = tags[i];
			zombie.transform.SetParent(wave.transform);
			zombie.transform.position = new Vector3(i * 2, 0, 0);
		}
		enemyanim.getIntelligent = true;
		return (wave, hero);
	}

	[Fact]
	public void AnAlertedWaveShootsOneShotAtATimeWithEvenTagsAndRunsWithOdd() {
		// Tags 2 and 4 are even and 3 is odd, so the first child shoots straight along z and the
		// second runs at speed 5.
		var (wave, hero) = AlertedWave("2", "3", "4");
		Run();
		var shooter = wave.transform.GetChild(0);
		Assert.True(shooter.GetComponent<Animation>().IsPlaying("ShootStraight") && !shooter.GetComponent<NavMeshAgent>().enabled);
		Assert.Equal(1, shooter.forward.z, 3);
		var runner = wave.transform.GetChild(1);
		Assert.True(runner.GetComponent<Animation>().IsPlaying("RunForward"));
		Assert.Equal(5, runner.GetComponent<NavMeshAgent>().speed);
		// Two zombies have even tags, yet health falls by only one per 1.1 s, which is 55 frames.
		Run(1.1f);
		Assert.Equal(99, hero.hp);
		Run(1.1f);
		Assert.Equal(98, hero.hp);
		// Turning the wave off and on sends it OnEnable again, after which getIntelligent reads
		// false.
		wave.gameObject.SetActive(false);
		wave.gameObject.SetActive(true);
		Assert.False(enemyanim.getIntelligent);
	}

	[Fact]
	public void AShotThatMeetsAnotherColliderFirstMissesThePlayer() {
		var (wave, hero) = AlertedWave("2");
		// The ray from the shooter meets the wall 1.5 units out and the player 4.5 units out, so
		// Raycast reports the wall.
		Make<Collider>("Wall").transform.position = new Vector3(0, 0, 2);
		Run(1.1f);
		Assert.Equal(100, hero.hp);
	}

	[Fact]
	public void PatrolsWalkTheirWaypointsInALoop() {
		Open("scene5");
		var points = new[] { Make("A").transform, Make("B").transform };
		points[0].position = new Vector3(0, 0, 2);
		points[1].position = new Vector3(0, 0, 4);
		var zombies = new[] { Zombie("Human1"), Zombie("Human2") };
		zombies[0].GetComponent<NavZombie>().points = points;
		zombies[1].AddComponent<navMesh>().points = points;
		var agents = System.Array.ConvertAll(zombies, zombie => zombie.GetComponent<NavMeshAgent>());
		// Both agents head to A after one frame, to B 0.6 s later and back to A after 0.6 s more.
		foreach (var (seconds, z) in new[] { (0.02f, 2), (0.6f, 4), (0.6f, 2) }) {
			Run(seconds);
			Assert.All(agents, agent => Assert.Equal(z, agent.destination.z));
		}
	}

	[Theory]
	[InlineData("p3", true)]
	[InlineData(" p9", true)]
	[InlineData("p9", false)]
	public void AWakeUpTriggerStartsEveryListedZombie(string box, bool wakes) {
		Open("scene5");
		var trigger = Make<AfterCollision>("Trigger");
		trigger.gameObject.AddComponent<Collider>().isTrigger = true;
		trigger.Zombie = new[] { Zombie("Human1", false), Zombie("Human2", false) };
		// The zombies stand 50 units away, so only the box touches the trigger at the origin.
		foreach (var zombie in trigger.Zombie) zombie.transform.position = new Vector3(50, 0, 0);
		Make<Collider>(box);
		Run();
		Assert.All(trigger.Zombie, zombie => Assert.Equal(wakes, zombie.GetComponent<NavMeshAgent>().enabled
			&& zombie.GetComponent<NavZombie>().enabled && zombie.GetComponent<Animation>().IsPlaying("walk2")));
	}

	[Fact]
	public void BarriersStopAZombieAndWaypointsLetItWalkOn() {
		Open("scene5");
		var zombie = Zombie("Human1");
		zombie.AddComponent<onCollisionStop>();
		zombie.AddComponent<AttackAfterCollision>();
		zombie.AddComponent<navMesh>().points = new Transform[0];
		// Each name is a new collider brought to the zombie for one frame; after it the zombie
		// walks or attacks as the pair says.
		foreach (var (name, walks) in new[] { ("FinalBarier", false), ("t5", true), ("5", false), ("t7", true) }) {
			Hit(zombie, Make<Collider>(name).gameObject);
			Assert.Equal(walks, zombie.GetComponent<NavMeshAgent>().enabled && zombie.GetComponent<navMesh>().enabled);
			Assert.True(zombie.GetComponent<Animation>().IsPlaying(walks ? "walk2" : "attack2"));
		}
	}

	[Fact]
	public void A51stPalmContactBreaksTheBarrier() {
		Open("scene5");
		var barrier = Make<PalmAttack>("Barier2");
		barrier.gameObject.AddComponent<Collider>();
		barrier.gameObject.AddComponent<MeshRenderer>();
		barrier.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		(barrier.Rockpatical, barrier.smoki, barrier.final) = (Make("Rock"), Make("Smoke"), Make("Final"));
		var zombie = Zombie("Human1", false);
		// A radius of 0 and a distance of 50 units keep the zombie's own collider off the barrier,
		// so only its palm child touches it.
		zombie.GetComponent<Collider>().radius = 0;
		zombie.transform.position = new Vector3(0, 0, 50);
		var palm = Make<Collider>("Base HumanLPalm").gameObject;
		palm.transform.SetParent(zombie.transform);
		// 50 contacts, or 100 frames, leave the barrier standing with a smoke copy that is gone
		// within 0.3 s; the 51st contact breaks it.
		Hit(barrier.gameObject, palm, 50);
		Assert.True(barrier.rigid.isKinematic && barrier.GetComponent<MeshRenderer>().enabled);
		Assert.NotNull(GameObject.Find("Smoke(Clone)"));
		Run(0.3f);
		Assert.Null(GameObject.Find("Smoke(Clone)"));
		Hit(barrier.gameObject, palm);
		Assert.False(barrier.rigid.isKinematic || barrier.GetComponent<MeshRenderer>().enabled);
		Assert.NotNull(GameObject.Find("Rock(Clone)"));
		Assert.True(zombie.GetComponent<NavZombie>().enabled && zombie.GetComponent<NavMeshAgent>().enabled && zombie.GetComponent<Animation>().IsPlaying("walk2"));
		Run(1);
		Assert.Null(GameObject.Find("Barier2") ?? GameObject.Find("Final"));
	}

	[Fact]
	public void MoreThanTenPalmHitsEndTheGame() {
		Open("scene5");
		(publicDeath.count, GUI_Manager.paused) = (0, false);
		var player = Make<publicDeath>("Player");
		player.gameObject.AddComponent<Collider>();
		player.Ggameover = Make("GameOverPanel", false);
		var palm = Make<Collider>("Base HumanLPalm").gameObject;
		// Ten contacts leave the game going; the eleventh shows game over, the ad follows within
		// 0.3 s, and the pause comes between 0.3 and 0.5 s.
		Hit(player.gameObject, palm, 10);
		Assert.False(player.Ggameover.activeSelf);
		var log = Log();
		Hit(player.gameObject, palm);
		Assert.True(player.Ggameover.activeSelf);
		Run(0.3f);
		Assert.Contains("AdMob interstitial shown", log.ToString());
		Assert.False(GUI_Manager.paused);
		Run(0.2f);
		Assert.True(GUI_Manager.paused);
	}

	[Fact]
	public void TheThirdPalmContactRemovesTheObject() {
		Open("scene5");
		var target = Make<onCollisionAttack>("Target").gameObject;
		target.AddComponent<Collider>();
		var palm = Make<Collider>("Base HumanLPalm").gameObject;
		// Two contacts leave the target in place; the third removes it.
		Hit(target, palm, 2);
		Assert.NotNull(GameObject.Find("Target"));
		Hit(target, palm);
		Assert.Null(GameObject.Find("Target"));
	}

	[Fact]
	public void TheInvasionDetectorCountsAndRemovesHumansOnly() {
		Open("scene5");
		var detector = Make<EnemyInvasionDetector>("Detector");
		detector.gameObject.AddComponent<Collider>().isTrigger = true;
		// Both stand in the detector's trigger at the origin, but only the one named Base Human is
		// counted and removed.
		Make<Collider>("Base Human");
		Make<Collider>("Jeep");
		Run();
		Assert.Equal(1, detector.NumberOfEnemiesEntered);
		Assert.Null(GameObject.Find("Base Human"));
		Assert.NotNull(GameObject.Find("Jeep"));
	}
}
