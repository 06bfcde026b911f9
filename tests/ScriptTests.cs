/*
 * xUnit tests that build small scenes on the engine in stubs, step frames, and assert what the
 * scripts leave in positions, lights, materials, GUI colour and played sounds. Each test builds
 * its own objects after the constructor empties the scene, then drives frames at 1/60 s each.
 * Spawned objects are found by tag, which is why the prefabs are made inactive.
 */
using UnityEngine;
using Xunit;

// One class, so the tests take the static scene in turn.
public class ScriptTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with an empty scene, no
	/// started behaviours and time 0.
	/// </summary>
	public ScriptTests() { Engine.Reset(); }

	static GameObject At(float y, string tag = null)
	{
		var g = new GameObject { tag = tag };
		g.transform.position = new Vector3(0f, y, 0f);
		return g;
	}

	/// <summary>
	/// The prefab is inactive so that Spawned finds only the clone, never the prefab.
	/// </summary>
	static GameObject Prefab(string tag) { var prefab = At(0f, tag); prefab.SetActive(false); return prefab; }
	static void Run(int frames) { for (int i = 0; i < frames; i++) Engine.Step(1f / 60f); }
	static Vector3? Spawned(string tag) => GameObject.FindGameObjectWithTag(tag)?.transform.position;

	[Fact]
	public void CamShowsAPlayingWebcam()
	{
		var renderer = new GameObject().AddComponent<Renderer>();
		renderer.material = new Material();
		renderer.gameObject.AddComponent<cam>();
		Run(1);
		Assert.True(Assert.IsType<WebCamTexture>(renderer.material.mainTexture).isPlaying);
	}

	[Fact]
	public void DamageMarkerPulsesTurnsTowardTheHitAndHides()
	{
		At(0f, "MainCamera").AddComponent<Camera>();
		var audio = new GameObject().AddComponent<AudioSource>();
		var holder = audio.gameObject.AddComponent<damageholder>();
		holder.isaret = new GameObject();
		damageholder.sure = 2f;
		// Each target is held for 36 frames, or 0.6 s, and the marker must be shown with alpha
		// between 0.5 and 1 on every one of them. The three spells, 1.8 s in all, stay within sure
		// of 2.
		foreach (var (x, z, angle) in new[] { (5f, 0f, -90f), (-5f, 0f, 90f), (0f, -5f, 180f) })
		{
			damageholder.target = new Vector3(x, 0f, z);
			for (int i = 0; i < 36; i++)
			{
				Run(1);
				Assert.True(holder.isaret.activeSelf && GUI.color.a >= 0.5f && GUI.color.a <= 1f);
			}
			Assert.Equal(angle, holder.transform.localRotation.eulerAngles.z);
		}
		Assert.Equal(3, audio.played.Count);
		// One more second, 2.8 s in all, must hide the marker and bring alpha to 0 or below.
		Run(60);
		Assert.False(holder.isaret.activeSelf);
		Assert.True(GUI.color.a <= 0f);
	}

	[Fact]
	public void DayNightBlendsTheSkyDimsTheSunAndLightensTheAmbient()
	{
		RenderSettings.skybox = new Material();
		var day = new GameObject().AddComponent<geceGunduz>();
		day.gunes = day.gameObject.AddComponent<Light>();
		day.dayMax = new Color(1f, 0.9f, 0.8f, 1f);
		Run(1);
		Assert.True(geceGunduz.gece);
		Assert.Equal(0.5f, RenderSettings.skybox.GetFloat("_Blend"));
		Assert.Equal(0.25f, day.gunes.intensity);
		Run(1);
		Assert.False(geceGunduz.gece);
		// A single 60-second step must carry the ambient colour all the way to dayMax.
		Engine.Step(60f);
		Assert.Equal(day.dayMax, RenderSettings.ambientLight);
	}

	[Fact]
	public void FlickerKeepsTheLightBetweenOneAndOneAndAHalf()
	{
		var light = new GameObject().AddComponent<Light>();
		light.gameObject.AddComponent<isikkontrol>();
		var seen = new float[180];
		for (int i = 0; i < seen.Length; i++) { Run(1); seen[i] = light.intensity; }
		Assert.All(seen, intensity => Assert.InRange(intensity, 1f, 1.5f));
		Assert.Contains(seen, intensity => intensity > 1f);
	}

	/// <summary>
	/// The points start at 100. A ground at 2 puts the item point at 2.5 and the player point at
	/// 17. A ground at 200 lies above them, so they stay at 100 and nothing spawns.
	/// </summary>
	[Theory]
	[InlineData(2f, 2.5f, 17f)]
	[InlineData(200f, 100f, 100f)]
	public void SpawnPointsLandAboveTheGroundThenSpawn(float ground, float item, float player)
	{
		At(ground).AddComponent<Collider>();
		var items = At(100f).AddComponent<ItemSpawner>();
		items.prefab = Prefab("Item");
		items.gameObject.AddComponent<itemSpawnManager>();
		var players = At(100f).AddComponent<PlayerSpawner>();
		players.prefab = Prefab("Player");
		players.gameObject.AddComponent<playerSpawnManager>();
		Run(2);
		bool landed = ground < 100f;
		Assert.Equal(item, items.transform.position.y);
		Assert.Equal(player, players.transform.position.y);
		Assert.Equal(landed ? items.transform.position : null, Spawned("Item"));
		Assert.Equal(landed ? players.transform.position : null, Spawned("Player"));
	}

	[Fact]
	public void ZombieSpawnerWaitsForAPlayerWithinSixty()
	{
		At(0f).AddComponent<Collider>();
		var zombies = At(100f).AddComponent<EnemySpawner>();
		zombies.prefab = Prefab("Zombie");
		zombies.gameObject.AddComponent<zombieSpawnManager>();
		Run(1);
		var player = At(100f, "Player");
		// With the player at 100 the spawner ends up disabled. Moved to 50, the player is 35 from
		// the spot 15 above the ground where the zombie then appears, two frames later.
		Run(1);
		Assert.False(zombies.enabled);
		player.transform.position = new Vector3(0f, 50f, 0f);
		Run(2);
		Assert.Equal(new Vector3(0f, 15f, 0f), Spawned("Zombie"));
	}
}
