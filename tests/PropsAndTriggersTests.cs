/*
 * Tests the triggers that react to the player through the TestScene harness: a bowling pin, a
 * click-to-close helper and the DinoStart volume. The constructor registers an inactive clown with
 * the game, and Play activates the scene and runs one frame. Contacts go through TestScene.Enter
 * with the player's collider.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class PropsAndTriggersTests
{
    readonly TestScene s = new TestScene("bowling1", "bowling2");
    readonly BotClown clown;

    public PropsAndTriggersTests()
    {
        clown = s.game.clown = s.Add<BotClown>("Clown");
        clown.gameObject.SetActive(false);
    }

    void Play()
    {
        s.Activate();
        Host.RunFrame(0.1f);
    }

    [Fact]
    public void KnockingAPinAlarmsTheClownOfItsSektorPlaysABowlingSoundAndTurnsItsColliderOff()
    {
        // Two sektors with different rooms. Only "Ground" holds the pin's room, Zero_Garadge, and
        // the clown is expected to pick that sektor.
        s.Add<Sektor>("Upstairs").rooms.Add(Room.One_Toilet);
        Sektor ground = s.Add<Sektor>("Ground");
        ground.rooms.Add(Room.Zero_Garadge);
        GameObject pin = s.Obj("Pin");
        pin.transform.position = new Vector3(4, 0, 0);
        Cunj cunj = s.Add<Cunj>("Cunj", pin);
        cunj.myRoom = Room.Zero_Garadge;
        BoxCollider box = cunj.gameObject.AddComponent<BoxCollider>();
        Play();
        s.game.SpawnClown();

        TestScene.Enter(cunj, s.player);
        Assert.Equal(StateOfClown.inAlarm, clown.stateOfClown);
        Assert.Same(ground, clown.currentSektor);
        // Either bowling clip may play.
        Assert.Contains(s.audio.effectSource.clip.name, new[] { "bowling1", "bowling2" });
        Assert.True(s.audio.effectSource.isPlaying);
        Assert.False(box.enabled);
        Host.RunSeconds(2f);
        // Two seconds after the alarm the clown is expected to stand at the pin's position, (4, 0,
        // 0).
        Assert.Equal(pin.transform.position, clown.transform.position);
    }

    [Fact]
    public void TheFirstClickFadesAndClosesTheObjectLaterClicksDoNothing()
    {
        GameObject note = s.Obj("Note");
        CloseOnClickHelper helper = s.Add<CloseOnClickHelper>("Close");
        helper.objectToClose = note;
        Play();

        // The first click hides the note and starts a fade that is over within a second. After the
        // note is shown again, a second click must change nothing.
        helper.OnPointerDown(new PointerEventData());
        Assert.False(note.activeSelf);
        Assert.InRange(s.gui.pnlFade.color.a, 0.1f, 0.9f);
        Host.RunSeconds(1f);
        Assert.False(s.gui.pnlFade.gameObject.activeSelf);

        note.SetActive(true);
        helper.OnPointerDown(new PointerEventData());
        Assert.True(note.activeSelf);
        Assert.False(s.gui.pnlFade.gameObject.activeSelf);
    }

    [Fact]
    public void ThePlayerWalkingIntoDinoStartSpawnsTheClown()
    {
        DinoStart dino = s.Add<DinoStart>("DinoStart");
        dino.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        Play();
        Assert.False(clown.gameObject.activeSelf);

        // The clown starts inactive, and this contact alone must activate it.
        TestScene.Enter(dino, s.player);
        Assert.True(clown.gameObject.activeSelf);
    }
}
