/*
 * Builds one scene with each script wired in, runs 180 frames of 1/60 s, and prints the watched
 * values every thirtieth frame. Every object is created and every field set before the loop.
 * Engine.Step is the only place Start and Update run, so all of these fields are in place before
 * any script starts. Each Awake, however, has already run inside AddComponent, before the fields
 * after it were assigned.
 */
using UnityEngine;

// The host's part: one scene of every script, wired as Unity loads it, then three seconds of frames.
new GameObject().AddComponent<Collider>();
new GameObject { tag = "MainCamera" }.AddComponent<Camera>();
RenderSettings.skybox = new Material();
var day = new GameObject().AddComponent<geceGunduz>();
day.gunes = day.gameObject.AddComponent<Light>();
day.dayMin = new Color(0.1f, 0.1f, 0.2f, 1f);
day.dayMax = new Color(1f, 0.95f, 0.8f, 1f);
var lamp = new GameObject().AddComponent<Light>();
lamp.gameObject.AddComponent<isikkontrol>();
var screen = new GameObject().AddComponent<Renderer>();
screen.material = new Material();
screen.gameObject.AddComponent<cam>();
var hud = new GameObject().AddComponent<AudioSource>();
var damage = hud.gameObject.AddComponent<damageholder>();
damage.isaret = new GameObject();
damage._pain = new AudioClip();
// sure and target are static, so they hold for every damageholder. With the camera at the origin,
// the tests expect this target to turn the marker to -90 degrees.
damageholder.sure = 2f;
damageholder.target = new Vector3(5f, 0f, 0f);

// The spawn points start 100 up and 20 apart on x. The tests show the item point settling 0.5 and
// the player point 15 above the ground.
var player = Point(0f).AddComponent<PlayerSpawner>();
player.prefab = Prefab("Player");
player.gameObject.AddComponent<playerSpawnManager>();
var item = Point(20f).AddComponent<ItemSpawner>();
item.prefab = Prefab("Item");
item.gameObject.AddComponent<itemSpawnManager>();
var zombie = Point(40f).AddComponent<EnemySpawner>();
zombie.prefab = Prefab("Zombie");
zombie.gameObject.AddComponent<zombieSpawnManager>();

// 180 steps of 1/60 s make three seconds of game time. Printing every 30 frames gives six lines,
// with times from about 0.02 s to 2.52 s.
for (int frame = 0; frame < 180; frame++)
{
	Engine.Step(1f / 60f);
	// This is null while no active object is tagged Player. The inactive prefab never matches;
	// only a spawned clone does.
	var spawned = GameObject.FindGameObjectWithTag("Player")?.transform.position;
	if (frame % 30 == 0)
		System.Console.WriteLine($"t={Time.time:0.00} gece={geceGunduz.gece} blend={RenderSettings.skybox.GetFloat("_Blend")} sun={day.gunes.intensity}"
			+ $" light={lamp.intensity:0.00} webcam={(screen.material.mainTexture as WebCamTexture)?.isPlaying}"
			+ $" marker={damage.isaret.activeSelf} alpha={GUI.color.a:0.00} pain={hud.played.Count} z={damage.transform.localRotation.eulerAngles.z}"
			+ $" points y={player.transform.position.y}/{item.transform.position.y}/{zombie.transform.position.y}"
			+ $" player at {(spawned is Vector3 p ? $"{p.x},{p.y},{p.z}" : "none")} enemy spawner={zombie.enabled}");
}

static GameObject Point(float x) { var point = new GameObject(); point.transform.position = new Vector3(x, 100f, 0f); return point; }
static GameObject Prefab(string tag) { var prefab = new GameObject { tag = tag }; prefab.SetActive(false); return prefab; }
