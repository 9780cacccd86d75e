// The start: the host's part for one scene; prints what came of each of the scene's parts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.Utility;
using static UnityEngine.Host;

// Objects built under this inactive root get no activation calls while they are set up; they are
// woken together when root is switched on below.
var root = new GameObject("Scene"); root.SetActive(false);
// Builds a child of p, or of root when p is null. SetActive comes after parenting because it runs
// Refresh, which brings the live flag in line with the new parent; AddComponent checks that flag
// to decide whether to activate a new script at once.
GameObject Obj(string n, GameObject p = null, Vector3 at = default, bool on = true, bool ui = false)
{
    // The GameObject constructor gives a RectTransform only when that type is listed.
    var g = ui ? new GameObject(n, typeof(RectTransform)) : new GameObject(n);
    g.transform.parent = (p ?? root).transform; g.transform.localPosition = at; g.SetActive(on);
    return g;
}
T Add<T>(string n, GameObject p = null, Vector3 at = default) where T : Component => Obj(n, p, at).AddComponent<T>();
// The trigger BoxCollider lets the scripts below be touched with trigger messages.
T AddTrigger<T>(string n, GameObject p = null) where T : Component
{ var c = Add<T>(n, p); c.gameObject.AddComponent<BoxCollider>().isTrigger = true; return c; }
void Report(string s) => Console.WriteLine("== " + s);
// Takes a GameObject or any Component and reads the object's own activeSelf flag, not
// activeInHierarchy, so a child under an inactive parent still reads true.
bool IsOn(UnityEngine.Object o) => (o as GameObject ?? ((Component)o).gameObject).activeSelf;
// One pointer event is reused for every pointer call below.
var ev = new PointerEventData();

var gm = Add<GameManager>("GameManager");
gm.newAllModels = Add<NewAllModels>("AllModels");
var gui = gm.guiManager = Add<GUIManager>("GUI");
var guiObject = gui.gameObject;
var use = gui.btnUse = Add<Button>("btnUse", guiObject);
var back = gui.btnBackFromKeyHole = Add<Button>("btnBack", guiObject); back.gameObject.SetActive(false);
var hud = gui.pnlHud = Obj("pnlHud", guiObject);
var fade = gui.pnlFade = Add<Image>("pnlFade", guiObject);
gui.txtFade = Add<Text>("txtFade", guiObject);
var msg = gui.txtGlobalMessage = Add<Text>("txtMsg", guiObject);
var thr = Add<ForceSlider>("btnThrow", guiObject); thr.gameObject.AddComponent<Button>();
var sl = Add<Slider>("forceSlider", guiObject);
var au = Add<AudioManager>("Audio");
// AudioManager finds clips by exact name and logs a missing name instead of playing, so each name
// a script asks for has to be in this list.
foreach (var n in "HELLO IT Level theme (outdoors),bowling1,bowling2,msg1,msg2,msg3,msg4".Split(',')) au.clips.Add(AudioClip.Create(n, 1, 1, 44100, false));

// The player sits outside root and stays inactive, so its controller and helper are activated only
// when pl itself is switched on.
var pl = gm.player = new GameObject("Player");
pl.SetActive(false); pl.tag = "Player";
pl.AddComponent<BoxCollider>();
var fpc = pl.AddComponent<FirstPersonController>();
pl.AddComponent<PlayerHelper>();
gm.myCamera = Add<Camera>("MainCamera", pl);
gm.itemCamera = Add<Camera>("ItemCamera", pl);
var item = gm.currentItem = Add<InteractableItem>("Bottle", pl);
var rb = item.gameObject.AddComponent<Rigidbody>();
item.gameObject.AddComponent<BoxCollider>();
var rc = Obj("RCCar", null, new(100, 0, 0));
rc.tag = "RC"; rc.AddComponent<BoxCollider>();

// Split() with no separator splits on white space, giving four models; Shown() lists those whose
// objects are active.
var mods = "HallModel Stairs KitchenModel GarageModel".Split().Select(n => Obj(n).AddComponent<NewTriggObject>().gameObject).ToArray();
NewTriggersParent Zone(string n, params string[] m)
{ var z = Add<NewTriggersParent>(n); z.aliveWhenIn = m.ToList(); AddTrigger<NewTriggers>("Volume", z.gameObject); return z; }
var zones = new[] { Zone("Hall", "HallModel", "Stairs"), Zone("Kitchen", "KitchenModel", "Stairs"), Zone("Garage", "GarageModel") };
var (hall, kit, gar) = (zones[0], zones[1], zones[2]);
string Shown() => "shown [" + string.Join(" ", mods.Where(IsOn).Select(m => m.name)) + "]";
// SendMessage skips inactive objects and calls every script on the volume's object, enabled or
// not, passing who's first Collider.
void Touch(Component v, GameObject who, bool e = true) => v.gameObject.SendMessage(e ? "OnTriggerEnter" : "OnTriggerExit", who.GetComponent<Collider>());
void TouchZone(NewTriggersParent z, GameObject who, bool e = true) => Touch(z.transform.Find("Volume"), who, e);

var sek = Add<Sektor>("Sektor"); sek.rooms.Add(Room.Zero_Garadge);
var clown = gm.clown = Add<BotClown>("Clown", null, new(0, 0, 28)); clown.gameObject.SetActive(false);
string ClownState() => $"clown {clown.stateOfClown} to {(clown.alarmObject ? clown.alarmObject.name : "-")} at {clown.transform.position}";

// Builds a rig: a parent holding the Obstacle tied to sek, the SecurityCamera child, a Sparks
// Subtle child and a CamObject child with six filters, which CamScreen finds through the camera's
// parent.
SecurityCamera Cam(int id, Vector3 at, NewTriggersParent z)
{
    var o = Obj("SecCam" + id, null, at); o.AddComponent<Obstacle>().sektor = sek;
    var c = Add<SecurityCamera>("Camera", o); c.idCam = id; c.insideSectors = new[] { z };
    // Turning 180 degrees about y makes the camera face -z, so with cam0 at z=30 a player at z
    // below 30 is in front of it.
    c.transform.localRotation = Quaternion.Euler(0, 180, 0); c.gameObject.AddComponent<Animator>();
    Add<ParticleSystem>("Sparks Subtle", o); var co = Obj("CamObject", o);
    // Each filter type is looked up by assembly-qualified name in the assembly named Game.
    foreach (var f in "TV_VHS TV_Vcr TV_50 TV_80 Noise_TV TV_Noise".Split()) co.AddComponent(Type.GetType("CameraFilterPack_" + f + ", Game"));
    return c;
}
var cam0 = Cam(0, new(0, 2, 30), gar);
var cam1 = Cam(1, new(-100, 2, 0), kit);
// Substring(17) drops the 17-character prefix CameraFilterPack_, so CameraFilterPack_TV_50 prints
// as TV_50.
string CamScreen(SecurityCamera c) => $"cam{c.idCam} on {IsOn(c.transform.parent.Find("CamObject"))} fx [{string.Join(" ", c.fxs.Where(f => f.enabled).Select(f => f.GetType().Name.Substring(17)))}]";

var tel = Add<TeleskopCamera>("Telescope");
var tcam = tel.gameObject.AddComponent<Camera>();
tel.gameObject.AddComponent<SimpleMouseRotator>();
var phone = Add<Telephone>("Telephone");
phone.telephoneAudioNames = new() { "msg1", "msg2", "msg3", "msg4" };
var lamp = Add<MeshRenderer>("Lamp", phone.gameObject);
var bell = Add<Doorbeall>("Doorbell");
bell.gameObject.AddComponent<InteractableItem>().soundOnInteract = AudioClip.Create("doorbell", 1, 1, 44100, false);
bell.sektor = sek; bell.destObj = Obj("FrontDoor", null, new(5, 0, 28));
// The pin shares Room.Zero_Garadge with the rooms of sek.
var pins = Obj("Pins", null, new(-20, 0, 0)); var pin = AddTrigger<Cunj>("Pin", pins); pin.myRoom = Room.Zero_Garadge;
var pinBox = pin.GetComponent<BoxCollider>();
var fl = Add<Flashlight>("Flashlight");
// The light starts disabled, so the two switches below are read from a known state.
var lt = Add<Light>("light", fl.gameObject); lt.enabled = false;
var tnt = Add<Tnt>("TNT", null, new(50, 0, 0));
tnt.gameObject.AddComponent<BoxCollider>(); tnt.gameObject.AddComponent<BoxCollider>();
var body = Obj("TntBody"); body.AddComponent<Rigidbody>();
tnt.Explosion = Obj("Explosion", body, on: false);
tnt.Resetka = Obj("Grate");
var broken = tnt.RazvaljenaResetka = Obj("BrokenGrate", on: false);
var letter = Obj("Letter");
var close = Add<CloseOnClickHelper>("LetterClick"); close.objectToClose = letter;
var ttp = Add<TriggerTerenParts>("Terrain");
ttp.terenParts.AddRange(new[] { Obj("Part1"), Obj("Part2") });
var one = AddTrigger<TrigerOne>("TrigerOne", ttp.gameObject);
var dino = AddTrigger<DinoStart>("DinoStart");
var test = AddTrigger<CinematicTriggerForTesting>("TestIntro");
var ads = Add<GoogleAds>("Ads");

var pt = Add<CinematicTrigger>("PictureTrigger");
// cinematicName matches the Pictures object built below.
pt.cinematicType = CinematicTrigger.CinematicType.picture; pt.cinematicName = "Pictures";
Add<CinematicTrigger>("IntroTrigger");
var cc = Obj("CinematicContainer");
var dir = Add<UnityEngine.Playables.PlayableDirector>("Intro", cc);
dir.duration = 2; dir.gameObject.SetActive(false);
var pg = Obj("Pictures", cc, ui: true);
var pic = pg.AddComponent<PictureCinematic_v2>();
var backdrop = pg.AddComponent<Image>();
var box = Obj("ImagesContainer", Obj("container", pg, ui: true), ui: true);
// Three pictures, each with one Inner child, which the picture loop reads through GetChild(0).
var imgs = new[] { 0, 1, 2 }.Select(i => Obj("Picture" + i, box, ui: true).transform).ToArray();
foreach (var i in imgs) Obj("Inner", i.gameObject, ui: true);
pic.endPosition = (RectTransform)Obj("End", cc, ui: true).transform;
foreach (var x in new[] { -800, 800 }) pic.startPositons.Add(Obj("From", cc, new(x, 0, 0)).transform);

// SetActive runs Refresh down each subtree: the scene's scripts are activated first, then the
// player's.
root.SetActive(true); pl.SetActive(true);
TouchZone(hall, pl);
bool c0 = IsOn(clown);
Touch(dino, pl); Report($"player starts in DinoStart: clown active {c0} -> {IsOn(clown)}");
string Cutscene() => $"director on {IsOn(dir)}, HUD {IsOn(hud)}, player {IsOn(pl)}";
// Read only after the scene is on, since AudioManager assigns backgroundSource in Awake.
var bg = au.backgroundSource;
RunFrame(0.1f); Report($"cutscenes, frame 1: intro {Cutscene()}, Pictures on {IsOn(pg)}, music '{bg.clip?.name}' {bg.isPlaying}");
RunFrame(0.1f); Report("start zones recorded (player in Hall): " + Shown());
// The waits so far add up to 0.1 + 0.1 + 1.9 = 2.1, past the director's duration of 2.
RunSeconds(1.9f); Report($"intro t={Time.time:F1} over: {Cutscene()}, IntroCinematicWatched {PlayerPrefs.GetInt("IntroCinematicWatched")}, music loop {bg.loop}; Pictures still on {IsOn(pg)}");
// Loops until pic is destroyed, as a destroyed Unity object tests false; picture k is reported
// once imageCounter passes k, and k grows only inside the report.
for (int k = 0; pic; RunFrame(0.1f))
    if (pic.imageCounter > k)
    { var q = imgs[k].GetChild(0).localRotation; Report($"picture cutscene t={Time.time:F1} backdrop alpha {backdrop.color.a:F1}, picture {k++} in, tilt {2 * Math.Asin(q.z) * 57.3:F0} deg"); }
Report($"picture cutscene t={Time.time:F1} zoomed to {box.transform.localScale}, Pictures destroyed {pic == null}, ClownCinematicWatched {PlayerPrefs.GetInt("ClownCinematicWatched")}, HUD {IsOn(hud)}, player {IsOn(pl)}");

// Both Hall and Kitchen list Stairs, so Stairs is the model to watch across this move.
TouchZone(hall, pl, false); Report("player left Hall: " + Shown());
TouchZone(kit, pl); Report("player entered Kitchen: " + Shown());

Report($"camera screen: {CamScreen(cam0)}; {Shown()}");
// ShowSecurityCamera stores the id as current and raises onCameraChange(id, true).
gui.ShowSecurityCamera(0); Report($"camera screen, watch cam0: {CamScreen(cam0)}; {Shown()}");
// ChangeCameraFX sends the effect with the current id, so TV_50 goes to cam0.
gui.ChangeCameraFX(FXs.TV_50); Report("camera screen, pick TV_50: " + CamScreen(cam0));
gui.ShowSecurityCamera(1); Report($"camera screen, watch cam1: {CamScreen(cam0)}; {CamScreen(cam1)}; {Shown()}");
// Close raises onCameraChange(1, false) for the last camera shown, then sets the current id back
// to -1.
gui.CloseSecurityCamera(); Report($"camera screen, close: {CamScreen(cam1)}; {Shown()}");

gm.playerOrRc = false; TouchZone(gar, rc); Report("RC car entered Garage: " + Shown());
TouchZone(gar, rc, false); gm.playerOrRc = true;

// cam0 stands at z=30 facing -z: z=35 is behind it, z=10 and z=25 are in front; each place is held
// for 1.5 s.
foreach (var z in new[] { 35, 10, 25, 10 })
{ pl.transform.position = new(0, 0, z); RunSeconds(1.5f); Report($"player at z={z} (cam0 z=30 faces -z): {ClownState()}"); }

thr.ShowOrHideSlider(true); thr.OnPointerDown(ev); RunSeconds(1);
// The slider value is read before release.
float force = sl.value; thr.OnPointerUp(ev); Report($"throw button held 1 s: slider {force:F1}; released: in hand {gm.currentItem != null}, velocity {rb.velocity}, slider shown {IsOn(sl)}");

// The bottle is moved onto cam0, and its own collider is sent to the camera as a trigger enter.
item.transform.position = cam0.transform.position;
// Animator.GetBool returns false for a name never set.
Touch(cam0, item.gameObject); Report($"bottle touches cam0: isBroken {cam0.GetComponent<Animator>().GetBool("isBroken")}, sparks {cam0.transform.parent.Find("Sparks Subtle").GetComponent<ParticleSystem>().isPlaying}");
RunSeconds(1.1f); pl.transform.position = new(0, 0, 25);

// SetSoundFX sets only effectSource directly, so the bell's source can change from v0 only through
// an onSoundFXChanged handler.
var src = bell.GetComponent<AudioSource>(); float v0 = src.volume;
au.SetSoundFX(0.8f); bell.DingDong(); Report($"doorbell ring: '{src.clip.name}' playing {src.isPlaying}, volume {v0} -> SetSoundFX(0.8) -> {src.volume}; {ClownState()}");
RunSeconds(3); Report("broken cam0 and doorbell, 3 s on, player at z=25: " + ClownState());

string Telescope() => $"fov {tcam.fieldOfView:F1}, canMove {fpc.m_canMove}, main cam {gm.myCamera.enabled}, btnUse {IsOn(use)}, back {IsOn(back)}";
tel.ShowCamera();
RunSeconds(1); Report("telescope 1 s: " + Telescope());
RunSeconds(1.2f); Report("telescope 2.2 s: " + Telescope());
back.onClick.Invoke();
RunSeconds(1.2f); Report("telescope back 1.2 s: " + Telescope());

string Phone() => $"lamp {lamp.enabled}, clip '{au.telephoneSource.clip?.name}', listenLastMessage {gm.listenLastMessage}";
phone.PlaySecretary(); Report("telephone press: " + Phone());
phone.PlaySecretary(); Report("telephone press unlit: " + Phone());

Touch(pin, pl);
// The pins move 2 along z and tip 90 degrees about x.
pins.transform.SetPositionAndRotation(new(-20, 0, 2), Quaternion.Euler(90, 0, 0));
Report($"player knocks pins: {ClownState()}, '{au.effectSource.clip.name}', pin collider {pinBox.enabled}");

// on1 holds the light's state between the two switches.
fl.LightSwitcher(); bool on1 = lt.enabled; fl.LightSwitcher();
Report($"flashlight: off -> {on1} -> {lt.enabled}");

tnt.ExplosionPlaced();
// The reads fall 1.9, 2.1 and 3.1 s after ExplosionPlaced.
foreach (var t in new[] { 1.9f, 0.2f, 1f })
{ RunSeconds(t); Report($"TNT t={Time.time:F1}: explosion {IsOn(tnt.Explosion)}, TNT {IsOn(tnt)} colliders [{string.Join(" ", tnt.GetComponents<BoxCollider>().Select(b => b.enabled))}], broken grate {IsOn(broken)}"); }

close.OnPointerDown(ev); Report($"letter click: letter {IsOn(letter)}, fade {IsOn(fade)} alpha {fade.color.a:F1}");
// After 0.7 s the letter is shown again and clicked a second time.
RunSeconds(0.7f); letter.SetActive(true); close.OnPointerDown(ev);
Report($"letter 0.7 s: fade {IsOn(fade)}; letter reopened, click: letter {IsOn(letter)}");

string Terrain() => string.Join(" ", ttp.terenParts.Select(IsOn));
Report("terrain parts: " + Terrain());
// TriggerTerenParts applies trigerOneEnter to its parts only in Update, so a frame runs after each
// touch before the parts are read.
Touch(one, pl);
RunFrame(0.1f); Report("player in TrigerOne: " + Terrain());
Touch(one, pl, false);
RunFrame(0.1f); Report("player left TrigerOne: " + Terrain());

// The player is moved away first, so the report shows where RestartPlayer puts it.
pl.transform.position = new(3, 0, 3);
gm.RestartPlayer(); Report($"restart: zones in [{string.Join(" ", zones.Where(z => z.meInside).Select(z => z.name))}], {Shown()}, player at {pl.transform.position}, lamp {lamp.enabled}, pins at {pins.transform.position} collider {pinBox.enabled}");
var played = "";
// RestartPlayer runs after each press, the fourth included, and each press's clip name is
// collected.
for (int i = 0; i < 4; i++, gm.RestartPlayer()) { phone.PlaySecretary(); played += au.telephoneSource.clip.name + " "; }
Report("telephone press after each restart: " + played);

Touch(test, pl); Report($"intro testing trigger: {Cutscene()}");
// 2.1 s is past the director's duration of 2.
RunSeconds(2.1f); Report("intro replay over: " + Cutscene());

// l0 is taken before the request, so the report shows any change it made to lives.
int l0 = gm.leftLives; ads.RequestInterstitial(); Report($"ads: interstitial loaded in level 0: lives {l0} -> {gm.leftLives}, '{msg.text}'");
ads.ShowRewardedAds(); Report($"ads: no rewarded video, interstitial spent: lives {gm.leftLives}");
// RewardBasedVideoAd.Instance is one shared ad; Show does nothing unless it is loaded, and clears
// that flag before raising OnAdStarted and OnAdRewarded.
ads.RequestRewardedAds(); ads.ShowRewardedAds(); Report($"ads: rewarded video loaded, shown: lives {gm.leftLives}");

// For an unset list, ?.Length ?? 0 prints 0.
var ef = new EraseFirebase(); Report($"EraseFirebase: lists unset, lengths {ef.allItemsForDelete?.Length ?? 0} and {ef.allItemsNotFoldersForDelete?.Length ?? 0}");
