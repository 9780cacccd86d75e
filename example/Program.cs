// The start: the host's part for one scene; prints what came of each job.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.Utility;
using static UnityEngine.Host;

var root = new GameObject("Scene"); root.SetActive(false);
GameObject O(string n, GameObject p = null, Vector3 at = default, bool on = true, bool ui = false)
{
    var g = ui ? new GameObject(n, typeof(RectTransform)) : new GameObject(n);
    g.transform.parent = (p ?? root).transform; g.transform.localPosition = at; g.SetActive(on);
    return g;
}
T A<T>(string n, GameObject p = null, Vector3 at = default) where T : Component => O(n, p, at).AddComponent<T>();
T Tr<T>(string n, GameObject p = null) where T : Component
{ var c = A<T>(n, p); c.gameObject.AddComponent<BoxCollider>().isTrigger = true; return c; }
void S(string s) => Console.WriteLine("== job " + s);
bool On(UnityEngine.Object o) => (o as GameObject ?? ((Component)o).gameObject).activeSelf;
var ev = new PointerEventData();

var gm = A<GameManager>("GameManager");
gm.newAllModels = A<NewAllModels>("AllModels");
var gui = gm.guiManager = A<GUIManager>("GUI");
var G = gui.gameObject;
var use = gui.btnUse = A<Button>("btnUse", G);
var back = gui.btnBackFromKeyHole = A<Button>("btnBack", G); back.gameObject.SetActive(false);
var hud = gui.pnlHud = O("pnlHud", G);
var fade = gui.pnlFade = A<Image>("pnlFade", G);
gui.txtFade = A<Text>("txtFade", G);
var msg = gui.txtGlobalMessage = A<Text>("txtMsg", G);
var thr = A<ForceSlider>("btnThrow", G); thr.gameObject.AddComponent<Button>();
var sl = A<Slider>("forceSlider", G);
var au = A<AudioManager>("Audio");
foreach (var n in "HELLO IT Level theme (outdoors),bowling1,bowling2,msg1,msg2,msg3,msg4".Split(',')) au.clips.Add(AudioClip.Create(n, 1, 1, 44100, false));

var pl = gm.player = new GameObject("Player");
pl.SetActive(false); pl.tag = "Player";
pl.AddComponent<BoxCollider>();
var fpc = pl.AddComponent<FirstPersonController>();
pl.AddComponent<PlayerHelper>();
gm.myCamera = A<Camera>("MainCamera", pl);
gm.itemCamera = A<Camera>("ItemCamera", pl);
var item = gm.currentItem = A<InteractableItem>("Bottle", pl);
var rb = item.gameObject.AddComponent<Rigidbody>();
item.gameObject.AddComponent<BoxCollider>();
var rc = O("RCCar", null, new(100, 0, 0));
rc.tag = "RC"; rc.AddComponent<BoxCollider>();

var mods = "HallModel Stairs KitchenModel GarageModel".Split().Select(n => O(n).AddComponent<NewTriggObject>().gameObject).ToArray();
NewTriggersParent Z(string n, params string[] m)
{ var z = A<NewTriggersParent>(n); z.aliveWhenIn = m.ToList(); Tr<NewTriggers>("Volume", z.gameObject); return z; }
var zones = new[] { Z("Hall", "HallModel", "Stairs"), Z("Kitchen", "KitchenModel", "Stairs"), Z("Garage", "GarageModel") };
var (hall, kit, gar) = (zones[0], zones[1], zones[2]);
string M() => "shown [" + string.Join(" ", mods.Where(On).Select(m => m.name)) + "]";
void In(Component v, GameObject who, bool e = true) => v.gameObject.SendMessage(e ? "OnTriggerEnter" : "OnTriggerExit", who.GetComponent<Collider>());
void V(NewTriggersParent z, GameObject who, bool e = true) => In(z.transform.Find("Volume"), who, e);

var sek = A<Sektor>("Sektor"); sek.rooms.Add(Room.Zero_Garadge);
var clown = gm.clown = A<BotClown>("Clown", null, new(0, 0, 28)); clown.gameObject.SetActive(false);
string C() => $"clown {clown.stateOfClown} to {(clown.alarmObject ? clown.alarmObject.name : "-")} at {clown.transform.position}";

SecurityCamera Cam(int id, Vector3 at, NewTriggersParent z)
{
    var o = O("SecCam" + id, null, at); o.AddComponent<Obstacle>().sektor = sek;
    var c = A<SecurityCamera>("Camera", o); c.idCam = id; c.insideSectors = new[] { z };
    c.transform.localRotation = Quaternion.Euler(0, 180, 0); c.gameObject.AddComponent<Animator>();
    A<ParticleSystem>("Sparks Subtle", o); var co = O("CamObject", o);
    foreach (var f in "TV_VHS TV_Vcr TV_50 TV_80 Noise_TV TV_Noise".Split()) co.AddComponent(Type.GetType("CameraFilterPack_" + f + ", Game"));
    return c;
}
var cam0 = Cam(0, new(0, 2, 30), gar);
var cam1 = Cam(1, new(-100, 2, 0), kit);
string Sc(SecurityCamera c) => $"cam{c.idCam} on {On(c.transform.parent.Find("CamObject"))} fx [{string.Join(" ", c.fxs.Where(f => f.enabled).Select(f => f.GetType().Name.Substring(17)))}]";

var tel = A<TeleskopCamera>("Telescope");
var tcam = tel.gameObject.AddComponent<Camera>();
tel.gameObject.AddComponent<SimpleMouseRotator>();
var phone = A<Telephone>("Telephone");
phone.telephoneAudioNames = new() { "msg1", "msg2", "msg3", "msg4" };
var lamp = A<MeshRenderer>("Lamp", phone.gameObject);
var bell = A<Doorbeall>("Doorbell");
bell.gameObject.AddComponent<InteractableItem>().soundOnInteract = AudioClip.Create("doorbell", 1, 1, 44100, false);
bell.sektor = sek; bell.destObj = O("FrontDoor", null, new(5, 0, 28));
var pins = O("Pins", null, new(-20, 0, 0)); var pin = Tr<Cunj>("Pin", pins); pin.myRoom = Room.Zero_Garadge;
var pinBox = pin.GetComponent<BoxCollider>();
var fl = A<Flashlight>("Flashlight");
var lt = A<Light>("light", fl.gameObject); lt.enabled = false;
var tnt = A<Tnt>("TNT", null, new(50, 0, 0));
tnt.gameObject.AddComponent<BoxCollider>(); tnt.gameObject.AddComponent<BoxCollider>();
var body = O("TntBody"); body.AddComponent<Rigidbody>();
tnt.Explosion = O("Explosion", body, on: false);
tnt.Resetka = O("Grate");
var broken = tnt.RazvaljenaResetka = O("BrokenGrate", on: false);
var letter = O("Letter");
var close = A<CloseOnClickHelper>("LetterClick"); close.objectToClose = letter;
var ttp = A<TriggerTerenParts>("Terrain");
ttp.terenParts.AddRange(new[] { O("Part1"), O("Part2") });
var one = Tr<TrigerOne>("TrigerOne", ttp.gameObject);
var dino = Tr<DinoStart>("DinoStart");
var test = Tr<CinematicTriggerForTesting>("TestIntro");
var ads = A<GoogleAds>("Ads");

var pt = A<CinematicTrigger>("PictureTrigger");
pt.cinematicType = CinematicTrigger.CinematicType.picture; pt.cinematicName = "Pictures";
A<CinematicTrigger>("IntroTrigger");
var cc = O("CinematicContainer");
var dir = A<UnityEngine.Playables.PlayableDirector>("Intro", cc);
dir.duration = 2; dir.gameObject.SetActive(false);
var pg = O("Pictures", cc, ui: true);
var pic = pg.AddComponent<PictureCinematic_v2>();
var backdrop = pg.AddComponent<Image>();
var box = O("ImagesContainer", O("container", pg, ui: true), ui: true);
var imgs = new[] { 0, 1, 2 }.Select(i => O("Picture" + i, box, ui: true).transform).ToArray();
foreach (var i in imgs) O("Inner", i.gameObject, ui: true);
pic.endPosition = (RectTransform)O("End", cc, ui: true).transform;
foreach (var x in new[] { -800, 800 }) pic.startPositons.Add(O("From", cc, new(x, 0, 0)).transform);

root.SetActive(true); pl.SetActive(true);
V(hall, pl);
bool c0 = On(clown);
In(dino, pl); S($"19 player starts in DinoStart: clown active {c0} -> {On(clown)}");
string Cut() => $"director on {On(dir)}, HUD {On(hud)}, player {On(pl)}";
var bg = au.backgroundSource;
RunFrame(0.1f); S($"15/16 frame 1: intro {Cut()}, Pictures on {On(pg)}, music '{bg.clip?.name}' {bg.isPlaying}");
RunFrame(0.1f); S("3 start zones recorded (player in Hall): " + M());
RunSeconds(1.9f); S($"15 t={Time.time:F1} intro over: {Cut()}, IntroCinematicWatched {PlayerPrefs.GetInt("IntroCinematicWatched")}, music loop {bg.loop}; Pictures still on {On(pg)}");
for (int k = 0; pic; RunFrame(0.1f))
    if (pic.imageCounter > k)
    { var q = imgs[k].GetChild(0).localRotation; S($"16 t={Time.time:F1} backdrop alpha {backdrop.color.a:F1}, picture {k++} in, tilt {2 * Math.Asin(q.z) * 57.3:F0} deg"); }
S($"16 t={Time.time:F1} zoomed to {box.transform.localScale}, Pictures destroyed {pic == null}, ClownCinematicWatched {PlayerPrefs.GetInt("ClownCinematicWatched")}, HUD {On(hud)}, player {On(pl)}");

V(hall, pl, false); S("1 player left Hall: " + M());
V(kit, pl); S("1 player entered Kitchen: " + M());

S($"5 {Sc(cam0)}; {M()}");
gui.ShowSecurityCamera(0); S($"5 watch cam0: {Sc(cam0)}; {M()}");
gui.ChangeCameraFX(FXs.TV_50); S("5 pick TV_50: " + Sc(cam0));
gui.ShowSecurityCamera(1); S($"5 watch cam1: {Sc(cam0)}; {Sc(cam1)}; {M()}");
gui.CloseSecurityCamera(); S($"5 close: {Sc(cam1)}; {M()}");

gm.playerOrRc = false; V(gar, rc); S("2 RC car entered Garage: " + M());
V(gar, rc, false); gm.playerOrRc = true;

foreach (var z in new[] { 35, 10, 25, 10 })
{ pl.transform.position = new(0, 0, z); RunSeconds(1.5f); S($"4 player at z={z} (cam0 z=30 faces -z): {C()}"); }

thr.ShowOrHideSlider(true); thr.OnPointerDown(ev); RunSeconds(1);
float force = sl.value; thr.OnPointerUp(ev); S($"13 held 1 s: slider {force:F1}; released: in hand {gm.currentItem != null}, velocity {rb.velocity}, slider shown {On(sl)}");

item.transform.position = cam0.transform.position;
In(cam0, item.gameObject); S($"6 bottle touches cam0: isBroken {cam0.GetComponent<Animator>().GetBool("isBroken")}, sparks {cam0.transform.parent.Find("Sparks Subtle").GetComponent<ParticleSystem>().isPlaying}");
RunSeconds(1.1f); pl.transform.position = new(0, 0, 25);

var src = bell.GetComponent<AudioSource>(); float v0 = src.volume;
au.SetSoundFX(0.8f); bell.DingDong(); S($"9 ring: '{src.clip.name}' playing {src.isPlaying}, volume {v0} -> SetSoundFX(0.8) -> {src.volume}; {C()}");
RunSeconds(3); S("6/9 3 s on, player at z=25: " + C());

string Tel() => $"fov {tcam.fieldOfView:F1}, canMove {fpc.m_canMove}, main cam {gm.myCamera.enabled}, btnUse {On(use)}, back {On(back)}";
tel.ShowCamera();
RunSeconds(1); S("7 telescope 1 s: " + Tel());
RunSeconds(1.2f); S("7 telescope 2.2 s: " + Tel());
back.onClick.Invoke();
RunSeconds(1.2f); S("7 back 1.2 s: " + Tel());

string Ph() => $"lamp {lamp.enabled}, clip '{au.telephoneSource.clip?.name}', listenLastMessage {gm.listenLastMessage}";
phone.PlaySecretary(); S("8 press: " + Ph());
phone.PlaySecretary(); S("8 press unlit: " + Ph());

In(pin, pl);
pins.transform.SetPositionAndRotation(new(-20, 0, 2), Quaternion.Euler(90, 0, 0));
S($"10 player knocks pins: {C()}, '{au.effectSource.clip.name}', pin collider {pinBox.enabled}");

fl.LightSwitcher(); bool on1 = lt.enabled; fl.LightSwitcher();
S($"11 flashlight: off -> {on1} -> {lt.enabled}");

tnt.ExplosionPlaced();
foreach (var t in new[] { 1.9f, 0.2f, 1f })
{ RunSeconds(t); S($"12 TNT t={Time.time:F1}: explosion {On(tnt.Explosion)}, TNT {On(tnt)} colliders [{string.Join(" ", tnt.GetComponents<BoxCollider>().Select(b => b.enabled))}], broken grate {On(broken)}"); }

close.OnPointerDown(ev); S($"14 click: letter {On(letter)}, fade {On(fade)} alpha {fade.color.a:F1}");
RunSeconds(0.7f); letter.SetActive(true); close.OnPointerDown(ev);
S($"14 0.7 s: fade {On(fade)}; letter reopened, click: letter {On(letter)}");

string T() => string.Join(" ", ttp.terenParts.Select(On));
S("18 terrain parts: " + T());
In(one, pl);
RunFrame(0.1f); S("18 player in TrigerOne: " + T());
In(one, pl, false);
RunFrame(0.1f); S("18 player left: " + T());

pl.transform.position = new(3, 0, 3);
gm.RestartPlayer(); S($"3 restart: zones in [{string.Join(" ", zones.Where(z => z.meInside).Select(z => z.name))}], {M()}, player at {pl.transform.position}, lamp {lamp.enabled}, pins at {pins.transform.position} collider {pinBox.enabled}");
var played = "";
for (int i = 0; i < 4; i++, gm.RestartPlayer()) { phone.PlaySecretary(); played += au.telephoneSource.clip.name + " "; }
S("8 press after each restart: " + played);

In(test, pl); S($"15 testing trigger: {Cut()}");
RunSeconds(2.1f); S("15 replay over: " + Cut());

int l0 = gm.leftLives; ads.RequestInterstitial(); S($"17 interstitial loaded in level 0: lives {l0} -> {gm.leftLives}, '{msg.text}'");
ads.ShowRewardedAds(); S($"17 no rewarded video, interstitial spent: lives {gm.leftLives}");
ads.RequestRewardedAds(); ads.ShowRewardedAds(); S($"17 rewarded video loaded, shown: lives {gm.leftLives}");

var ef = new EraseFirebase(); S($"20 EraseFirebase: lists unset, lengths {ef.allItemsForDelete?.Length ?? 0} and {ef.allItemsNotFoldersForDelete?.Length ?? 0}");
