// Does the engine's part in the chase scene: makes its objects with the fields the scene sets, plays its frames,
// and sends the player's taps and the physics' contacts.
using UnityEngine;
using UnityEngine.UI;
using EVP;

GameObject Obj (string name, bool shown = true) {
	var o = new GameObject (name);
	o.SetActive (shown);
	return o;
}

new GameObject ("map").AddComponent<map_animation> ().levels (3);

GameObject police = Obj ("PoliceCar (1)"), sedan = Obj ("Sedan (1)"), traffic = Obj ("traffic car"), trigger = Obj ("swap trigger");
sedan.transform.position = new Vector3 (0, 0, 10);
trigger.transform.position = new Vector3 (0, 0, 40);
var policeCollider = police.AddComponent<Collider> ();
var sedanCollider = sedan.AddComponent<Collider> ();
var input = police.AddComponent<my_input> ();
input.target = police.AddComponent<VehicleController> ();
var d = police.AddComponent<distance> ();
d.other = sedan.transform;
d.t = new Text ();
d.escapeing = Obj ("escape", false);
var al = police.AddComponent<alert> ();
al.alert1 = Obj ("alert", false);
al.chas = Obj ("chase text");

var far = Obj ("far point");
far.transform.position = new Vector3 (0, 0, 5000);
sedan.AddComponent<ExampleClass> ().target = far.transform;
var cd = sedan.AddComponent<colision_detect> ();
cd.green1 = Obj ("marker 1");
cd.green2 = Obj ("marker 2");
cd.green3 = Obj ("marker 3");
cd.crim = Obj ("criminal caught", false);
cd.busted = Obj ("busted", false);
cd.panels = Obj ("pass panel", false);
var cb = sedan.AddComponent<close_busted> ();
cb.bar = Obj ("closing-in bar", false);
cb.tx = Obj ("closing-in text", false);

var cr = traffic.AddComponent<crashed_detect> ();
cr.a = Obj ("damage", false);
cr.im1 = Obj ("health 1");
cr.im2 = Obj ("health 2");
cr.im3 = Obj ("health 3");
cr.sm = Obj ("smoke", false);
cr.fire = Obj ("fire", false);
cr.fail = Obj ("fail panel", false);
cr.controls = Obj ("controls");

var co = trigger.AddComponent<cam_opens> ();
co.pl1 = Obj ("player 1");
co.car1 = Obj ("car 1");
co.car = Obj ("car", false);
co.pl = Obj ("player", false);

// cameras, animat and enemy each hide their own object, so they stop when the cut changes.
var cams = Obj ("camera 2").AddComponent<cameras> ();
cams.cam2 = cams.gameObject;
cams.cam1 = Obj ("camera 1", false);
var an = Obj ("intro cut").AddComponent<animat> ();
an.c = an.gameObject;
an.im = Obj ("intro image");
an.c1 = Obj ("chase cut", false);
an.s = Obj ("skip button", false);
var car = Obj ("intro car");
var e = car.AddComponent<enemy> ();
e.Myself = car.transform;
e.p = car;
e.c1 = an.c1;
e.c2 = Obj ("police cut", false);
e.s = Obj ("siren", false);
for (int i = 0; i < 3; i++) {
	e.target[i] = new Transform ();
	e.target[i].position = new Vector3 (0, 0, 12 + i * 60);
}

var r = Obj ("restart").AddComponent<restars> ();
r.mains = Obj ("main menu");
r.c1 = an.c1;
r.c2 = e.c2;
r.pass = cd.panels;
r.fail = cr.fail;
r.cmdss1 = Obj ("commands", false);

// Sends the message once as a enters b's reach, as the physics does on contact.
var inside = new bool[3];
bool Touch (int k, GameObject a, GameObject b, float reach, string message, object value) {
	bool near = Vector3.Distance (a.transform.position, b.transform.position) < reach, entered = near && !inside[k];
	if (entered) b.SendMessage (message, value);
	inside[k] = near;
	return entered;
}

Debug.Log ("--- the sedan gets away");
void Frame () {
	Engine.Step (0.1f);
	Touch (0, sedan, trigger, 3, "OnTriggerEnter", sedanCollider);
}
while (Engine.time < 27) Frame ();
Debug.Log (d.t.text);

Debug.Log ("--- race");
input.RaceDown ();
int hits = 0;
for (int f = 1; !cd.panels.activeSelf; f++) {
	Frame ();
	police.transform.position = Vector3.MoveTowards (police.transform.position, sedan.transform.position, 40 * my_input.race * Time.deltaTime);
	if (f == 30 || f == 60) traffic.SendMessage ("OnCollisionEnter", new Collision { gameObject = police });
	if (Touch (1, police, sedan, 1, "OnTriggerEnter", policeCollider)) {
		police.transform.position = sedan.transform.position - new Vector3 (0, 0, 10);
		if (++hits == 4) input.RaceUp ();
	}
}
Debug.Log ("lock = " + PlayerPrefs.GetInt ("lock") + ", volume = " + AudioListener.volume);
r.rest ();
