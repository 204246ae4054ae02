// Plays the engine's part for the two scripts and prints what they change.
using MoonBell;
using UnityEngine;
using UnityEngine.SceneManagement;

// Intro: the bell is pressed twice.
var ui = new GameObject("UIManager") { transform = { position = new Vector3(0, 2, 0) } }.AddComponent<UIManager>();
// Fields the scene would normally fill are assigned by hand before Start runs.
var eye = ui.eye = new GameObject("Eye");
var cam = ui.mainCam = new GameObject("Camera");
// The stub's SendMessage finds Start by reflection and calls it, as the engine would.
ui.SendMessage("Start");
ui.SoundWave();
ui.Scroll();
ui.Scroll();
Console.WriteLine($"Soundwave(Clone) at y {GameObject.Find("Soundwave(Clone)").transform.position.y}");
// Each Tick advances Time.time by 1/60 s and resumes coroutines that are due. The loop ends only
// once some script loads a scene.
for (int blinks = 0; SceneManager.loadedScene == null; )
{
    bool open = eye.activeSelf;
    ui.Tick();
    // blinks grows only when the eye changes state, so just the first two changes are printed.
    if (eye.activeSelf != open && blinks++ < 2) Console.WriteLine($"{Time.time:F2} eye {(open ? "closes" : "opens")}");
}
Console.WriteLine($"{Time.time:F2} loads {SceneManager.loadedScene}, camera y {cam.transform.position.y:F2}");

// Spike trap: a rock and the player stand on it.
var trap = new GameObject("SpikeTrap");
var spikes = trap.AddComponent<SpikeTrap>();
var box = trap.AddComponent<BoxCollider>();
var stages = new[] { "SpikeOff", "SpikeMid", "SpikeOn" }.Select(n => new GameObject(n) { transform = { parent = trap.transform } }).ToArray();
var rock = new GameObject("Rock").AddComponent<BoxCollider>();
var player = new GameObject("Player") { tag = "Player" }.AddComponent<BoxCollider>();
spikes.SendMessage("Start");
string last = "";
for (int step = 1; step <= 300; step++)
{
    // This loop never advances Time.time. The printed time is step × 0.02, so step 50 prints 1.00.
    spikes.SendMessage("FixedUpdate");
    // Both colliders enter again on every step while the trap's collider is enabled, as if resting
    // on it.
    foreach (var c in new[] { rock, player }) if (box.enabled) spikes.SendMessage("OnTriggerEnter", c);
    // Find sees only active objects still in the scene, so a destroyed object shows False.
    var state = $"{stages.FirstOrDefault(g => g.activeSelf)?.name ?? "none"} collider {box.enabled} Rock {GameObject.Find("Rock") != null} Player {GameObject.Find("Player") != null}";
    if (state != last) Console.WriteLine($"{step * Time.fixedDeltaTime:F2} {last = state}");
}
