/*
 * Tests security cameras through the TestScene harness. Cam builds one camera post: an Obstacle
 * with its own Sektor, a "CamObject" view holding six camera filters, a sparks particle system,
 * and the camera with an animator, a trigger collider and two zones. Each zone names one model,
 * and the models list grows by two for each camera, in call order. Start adds camera 0, puts the
 * player at the given point, places an inactive clown at z = -10, activates the scene, spawns the
 * clown and runs 0.2 s.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SecurityCameraTests
{
    readonly TestScene s = new TestScene();
    readonly List<GameObject> models = new List<GameObject>();
    BotClown clown;

    SecurityCamera Cam(int id, string a, string b)
    {
        // Each zone keeps one model alive, with the same name as the letter passed in.
        NewTriggersParent[] zones = { s.Zone("Z" + a, a), s.Zone("Z" + b, b) };
        models.Add(s.Model(a));
        models.Add(s.Model(b));
        GameObject post = s.Obj("Post" + id);
        post.AddComponent<Obstacle>().sektor = post.AddComponent<Sektor>();
        GameObject view = s.Obj("CamObject", post);
        view.AddComponent<CameraFilterPack_TV_VHS>();
        view.AddComponent<CameraFilterPack_TV_Vcr>();
        view.AddComponent<CameraFilterPack_TV_50>();
        view.AddComponent<CameraFilterPack_TV_80>();
        view.AddComponent<CameraFilterPack_Noise_TV>();
        view.AddComponent<CameraFilterPack_TV_Noise>();
        s.Add<ParticleSystem>("Sparks Subtle", post);
        SecurityCamera cam = s.Add<SecurityCamera>("Camera", post);
        cam.gameObject.AddComponent<Animator>();
        cam.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        cam.idCam = id;
        cam.insideSectors = zones;
        return cam;
    }

    // The player stands at 'at'; the camera at the origin looks along +z.
    SecurityCamera Start(Vector3 at)
    {
        SecurityCamera cam = Cam(0, "A", "B");
        clown = s.Add<BotClown>("Clown");
        clown.gameObject.SetActive(false);
        clown.transform.position = new Vector3(0, 0, -10);
        s.game.clown = clown;
        s.player.transform.position = at;
        s.Activate();
        s.game.SpawnClown();
        Host.RunSeconds(0.2f);
        return cam;
    }

    [Fact]
    public void PlayerInViewCallsTheClownToTheCamera()
    {
        SecurityCamera cam = Start(new Vector3(0, 0, 5));
        Host.RunSeconds(1.1f);
        Assert.Equal(StateOfClown.inAlarm, clown.stateOfClown);
        // The alarm points at the post, the camera's parent. After four more seconds the clown
        // stands there.
        Assert.Same(cam.transform.parent.gameObject, clown.alarmObject);
        Host.RunSeconds(4f);
        Assert.Equal(cam.transform.parent.position, clown.transform.position);
    }

    [Fact]
    public void NoAlarmBehindTheLensOutOfRangeOrBlocked()
    {
        // (5, 0, -5) lies 135 degrees off the camera's +z axis, so there is no alarm. z = 16 is
        // out of range. At z = 5 the wall at z = 2.5 blocks the view.
        Start(new Vector3(5, 0, -5)); // 135 degrees
        GameObject wall = s.Obj("Wall");
        wall.AddComponent<BoxCollider>().size = new Vector3(4, 4, 0.2f);
        wall.transform.position = new Vector3(0, 0, 2.5f);
        wall.SetActive(false);
        Host.RunSeconds(1.1f);
        s.player.transform.position = new Vector3(0, 0, 16);
        Host.RunSeconds(1.1f);
        s.player.transform.position = new Vector3(0, 0, 5);
        wall.SetActive(true);
        Host.RunSeconds(1.1f);
        Assert.Equal(StateOfClown.inPoint, clown.stateOfClown);

        wall.SetActive(false);
        // This point is at distance 5 with a cosine to +z of -2.5 / 5 = -0.5, which is 120
        // degrees. It must count as in view, while 135 degrees must not.
        s.player.transform.position = new Vector3(4.33f, 0, -2.5f); // 120 degrees, in view
        Host.RunSeconds(1.1f);
        Assert.Equal(StateOfClown.inAlarm, clown.stateOfClown);
    }

    [Fact]
    public void ScreenShowsACameraWithItsZonesAndOneEffect()
    {
        SecurityCamera cam = Cam(1, "C", "D");
        Cam(2, "E", "F");
        // Taken before Start adds camera 0, so m holds the models of zones C, D, E and F in that
        // order.
        GameObject[] m = models.ToArray();
        Start(Vector3.zero);
        // The player stands in camera 1's first zone, so only model C is active.
        TestScene.Volume(cam.insideSectors[0], s.player);
        GameObject view = cam.transform.parent.Find("CamObject").gameObject;
        Assert.Equal(new[] { true, false, false, false }, m.Select(o => o.activeSelf));

        // Showing camera 1 adds model D, the model of its second zone.
        s.gui.ShowSecurityCamera(1);
        Assert.True(view.activeSelf);
        Assert.Equal(new[] { true, true, false, false }, m.Select(o => o.activeSelf));
        s.gui.ChangeCameraFX(FXs.TV_80);
        Assert.True(view.GetComponent<CameraFilterPack_TV_80>().enabled);
        // The view holds exactly one enabled MonoBehaviour, TV_80, so the other five filters are
        // off.
        Assert.Single(view.GetComponents<MonoBehaviour>(), f => f.enabled);

        // Switching to camera 2 hides camera 1's view and swaps D for E and F. Closing leaves only
        // the player's zone C.
        s.gui.ShowSecurityCamera(2);
        Assert.False(view.activeSelf);
        Assert.Equal(new[] { true, false, true, true }, m.Select(o => o.activeSelf));
        s.gui.CloseSecurityCamera();
        Assert.Equal(new[] { true, false, false, false }, m.Select(o => o.activeSelf));
    }

    [Fact]
    public void AThrownItemBreaksTheCameraAndEndsTheScan()
    {
        InteractableItem item = s.Add<InteractableItem>("Bottle", s.player);
        item.gameObject.AddComponent<Rigidbody>();
        item.gameObject.AddComponent<BoxCollider>();
        s.game.currentItem = item;
        // The player at z = -5 is behind the lens, so the scan starts without an alarm.
        SecurityCamera cam = Start(new Vector3(0, 0, -5));
        s.game.DropCurrentItem(5f);
        item.transform.position = cam.transform.position;
        // The dropped item's collider touching the camera breaks it: the animator flag is set and
        // the sparks play.
        TestScene.Enter(cam, item.gameObject);
        Assert.True(cam.GetComponent<Animator>().GetBool("isBroken"));
        Assert.True(cam.transform.parent.Find("Sparks Subtle").GetComponent<ParticleSystem>().isPlaying);
        Host.RunSeconds(1.1f);
        s.player.transform.position = new Vector3(0, 0, 5);
        // After the break, even a player in plain view at z = 5 leaves the clown at inPoint.
        Host.RunSeconds(3f);
        Assert.Equal(StateOfClown.inPoint, clown.stateOfClown);
    }
}
