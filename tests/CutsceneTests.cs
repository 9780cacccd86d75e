/*
 * Tests the cutscene triggers through the TestScene harness. Each test adds a trigger and its
 * cutscene objects under "CinematicContainer", activates the scene and advances the host clock. It
 * then checks that the HUD and the player are hidden while the cutscene runs and are back once it
 * ends. xUnit builds a new instance for each test, so the constructor gives every test a fresh
 * scene that holds the theme clip and an inactive clown registered as the game's clown.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
using Xunit;

public class CutsceneTests
{
    const string Theme = "HELLO IT Level theme (outdoors)";
    readonly TestScene s = new TestScene(Theme);
    readonly GameObject container;
    readonly BotClown clown;

    public CutsceneTests()
    {
        container = s.Obj("CinematicContainer");
        clown = s.game.clown = s.Add<BotClown>("Clown");
        clown.gameObject.SetActive(false);
    }

    PlayableDirector Intro()
    {
        // The trigger names "Intro", the same name as the director object added on the next line.
        s.Add<CinematicTrigger>("CinematicTrigger").cinematicName = "Intro";
        PlayableDirector intro = s.Add<PlayableDirector>("Intro", container);
        // The stub director adds each frame's delta to its time and stops itself, raising stopped,
        // once the time reaches this one-second duration.
        intro.duration = 1;
        intro.gameObject.SetActive(false);
        return intro;
    }

    RectTransform Rect(string name, Component parent)
    {
        // Built with a RectTransform so that the cast below holds. Setting the parent through
        // Transform.parent keeps the world position.
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.parent = parent.transform;
        return (RectTransform)go.transform;
    }

    [Fact]
    public void TheIntroPlaysAtStartThenBringsBackHudPlayerClownAndTheme_TheTestingTriggerReplaysIt()
    {
        Intro();
        CinematicTriggerForTesting replay = s.Add<CinematicTriggerForTesting>("Replay");
        replay.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        s.Activate();
        Host.RunFrame(0.1f);
        // After one 0.1 s frame the intro is running, so neither the HUD nor the player may be
        // active.
        Assert.False(s.gui.pnlHud.activeSelf || s.player.activeSelf);

        // 0.1 + 1 = 1.1 s is past the one-second duration, so the director has stopped and play is
        // expected back.
        Host.RunSeconds(1f);
        Assert.True(s.gui.pnlHud.activeSelf && s.player.activeSelf && clown.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("IntroCinematicWatched"));
        Assert.Equal(Theme, s.audio.backgroundSource.clip.name);
        Assert.True(s.audio.backgroundSource.isPlaying);

        // The game's trigger may name another cutscene by now: the testing one picks the intro.
        s.game.cinematicTrigger.cinematicName = "Clown";
        // The test feeds the player's collider as a trigger contact. The intro must replay even
        // though the game's trigger now names "Clown".
        TestScene.Enter(replay, s.player);
        Assert.False(s.gui.pnlHud.activeSelf || s.player.activeSelf);
        Host.RunSeconds(1f);
        Assert.True(s.gui.pnlHud.activeSelf && s.player.activeSelf);
    }

    [Fact]
    public void TheIntroDoesNotPlayOnceWatched()
    {
        PlayableDirector intro = Intro();
        PlayerPrefs.SetInt("IntroCinematicWatched", 1);
        s.Activate();
        Host.RunFrame(0.1f);
        Assert.True(s.gui.pnlHud.activeSelf && s.player.activeSelf);
        Assert.False(intro.gameObject.activeSelf || clown.gameObject.activeSelf);
    }

    [Fact]
    public void ThePictureCutsceneFadesInShowsPicturesOneByOneWithNoTiltTwiceInARowThenRestoresPlay()
    {
        CinematicTrigger trigger = s.Add<CinematicTrigger>("CinematicTrigger");
        trigger.cinematicType = CinematicTrigger.CinematicType.picture;
        trigger.cinematicName = "Clown";
        Image backdrop = s.Add<Image>("Clown", container);
        PictureCinematic_v2 cutscene = backdrop.gameObject.AddComponent<PictureCinematic_v2>();
        cutscene.endPosition = Rect("End", backdrop);
        cutscene.startPositons.Add(Rect("From", backdrop));
        RectTransform images = Rect("ImagesContainer", Rect("container", backdrop));
        List<RectTransform> pictures = Enumerable.Range(0, 6).Select(i => Rect("Picture", images)).ToList();
        List<RectTransform> tilts = pictures.Select(p => Rect("Tilt", p)).ToList();
        s.Activate();
        // Three seconds in, the backdrop is partway through its fade (alpha between 0.2 and 0.95)
        // and no picture shows yet.
        Host.RunSeconds(3f);
        Assert.False(s.gui.pnlHud.activeSelf || s.player.activeSelf || pictures[0].gameObject.activeSelf);
        Assert.InRange(backdrop.color.a, 0.2f, 0.95f);

        // shown starts at 0 and gains each new, higher count of active pictures. If two pictures
        // came on in the same frame, a count would be skipped, and the check against 0..6 would
        // fail.
        List<int> shown = new List<int> { 0 };
        // The backdrop compares equal to null once it is destroyed, which ends the loop. Otherwise
        // 400 frames of 0.1 s cap it at 40 s.
        for (int frame = 0; frame < 400 && backdrop != null; frame++)
        {
            Host.RunFrame(0.1f);
            int count = pictures.Count(p => p.gameObject.activeSelf);
            if (count > shown.Last())
            {
                shown.Add(count);
            }
        }
        Assert.Equal(Enumerable.Range(0, 7), shown);
        Assert.Equal(1f, backdrop.color.a);
        // Each picture's "Tilt" child must differ in rotation from the one before it.
        for (int i = 1; i < tilts.Count; i++)
        {
            Assert.NotEqual(tilts[i - 1].localRotation, tilts[i].localRotation);
        }
        // The cutscene's own object is gone at the end, and the watched flag and play are
        // restored.
        Assert.True(backdrop == null);
        Assert.Equal(1, PlayerPrefs.GetInt("ClownCinematicWatched"));
        Assert.True(s.gui.pnlHud.activeSelf && s.player.activeSelf);
    }
}
