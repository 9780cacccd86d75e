/*
 * Tests single props against the TestScene harness. Each test builds the prop and its children
 * while the scene is still inactive, then Run activates the scene and advances the clock. Phone
 * and Thrower are shared setups that leave the prop ready to use. The clips are loaded in the
 * listed order, so their indexes follow it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class PropTests
{
    /// <summary>
    /// The clip order sets the indexes: clips[4] is "bell".
    /// </summary>
    readonly TestScene s = new TestScene("m0", "m1", "m2", "m3", "bell");

    Telephone Phone()
    {
        Telephone phone = s.Add<Telephone>("Telephone");
        // This renderer is the phone's child 0, which the telephone test reads as its light.
        s.Add<MeshRenderer>("Button", phone.gameObject);
        phone.telephoneAudioNames = new List<string> { "m0", "m1", "m2", "m3" };
        Run();
        return phone;
    }

    void Run(float seconds = 0.1f)
    {
        // Only the first call activates. Later calls just advance the clock.
        if (!s.root.activeSelf)
        {
            s.Activate();
        }
        Host.RunSeconds(seconds);
    }

    [Fact]
    public void TelescopeZoomsInFreezesThePlayerAndBackReverses()
    {
        TeleskopCamera scope = s.Add<TeleskopCamera>("Telescope");
        Camera lens = scope.gameObject.AddComponent<Camera>();
        scope.gameObject.AddComponent<SimpleMouseRotator>();
        Run();
        scope.ShowCamera();
        // After 2.2 s the zoom is expected to be done, with the field of view at 5. The back
        // button then restores 60 within 1.2 s.
        Run(2.2f);
        Assert.Equal(5f, lens.fieldOfView);
        Assert.False(s.player.GetComponent<PlayerHelper>().controller.m_canMove);
        Assert.False(s.game.myCamera.enabled);
        Assert.True(s.gui.btnBackFromKeyHole.gameObject.activeSelf);
        s.gui.btnBackFromKeyHole.onClick.Invoke();
        Run(1.2f);
        Assert.Equal(60f, lens.fieldOfView);
        Assert.True(s.player.GetComponent<PlayerHelper>().controller.m_canMove);
        Assert.False(lens.enabled);
        Assert.True(s.game.myCamera.enabled);
        Assert.True(s.gui.btnUse.gameObject.activeSelf);
    }

    [Fact]
    public void TelephonePlaysTheNextOfFourMessagesOnlyWhenLit()
    {
        Telephone phone = Phone();
        // Four messages, then "m0" again: the fifth call wraps back to the first. In each round
        // the first call plays and unlights the phone. A second call after the source is stopped
        // must not play, and the clip stays that of the first call. RestartPlayer relights the
        // phone for the next round.
        foreach (string clip in new[] { "m0", "m1", "m2", "m3", "m0" })
        {
            phone.PlaySecretary();
            Assert.False(phone.transform.GetChild(0).GetComponent<MeshRenderer>().enabled);
            Assert.True(s.game.listenLastMessage);
            s.audio.telephoneSource.Stop();
            phone.PlaySecretary();
            Assert.False(s.audio.telephoneSource.isPlaying);
            Assert.Equal(clip, s.audio.telephoneSource.clip.name);
            s.game.RestartPlayer();
        }
    }

    [Fact]
    public void DoorbellRingsAtTheSavedVolumeAndCallsTheClown()
    {
        // This saved effects volume, 0.3, is the volume the bell's source is expected to use.
        PlayerPrefs.SetFloat("SoundFX", 0.3f);
        BotClown clown = s.game.clown = s.Add<BotClown>("Clown");
        Doorbeall bell = s.Add<InteractableItem>("Doorbell").gameObject.AddComponent<Doorbeall>();
        // Index 4 is the "bell" clip.
        bell.GetComponent<InteractableItem>().soundOnInteract = s.audio.clips[4];
        bell.destObj = s.Obj("Door");
        bell.sektor = s.Add<Sektor>("Sektor");
        Run();
        bell.DingDong();
        AudioSource source = bell.GetComponent<AudioSource>();
        Assert.True(source.isPlaying);
        Assert.Equal(0.3f, source.volume);
        Assert.Equal(StateOfClown.inAlarm, clown.stateOfClown);
        Assert.Same(bell.destObj, clown.alarmObject);
    }

    [Fact]
    public void FlashlightTogglesItsLight()
    {
        Flashlight flashlight = s.Add<Flashlight>("Flashlight");
        Light light = s.Add<Light>("light", flashlight.gameObject);
        Run();
        flashlight.LightSwitcher();
        Assert.True(light.enabled);
        flashlight.LightSwitcher();
        Assert.False(light.enabled);
    }

    [Fact]
    public void TntExplodesAfterTwoSecondsAndBreaksTheGrateOneLater()
    {
        Tnt grate = s.Add<Tnt>("Grate");
        BoxCollider box = grate.gameObject.AddComponent<BoxCollider>();
        GameObject charge = s.Obj("Charge");
        charge.AddComponent<Rigidbody>();
        grate.Explosion = s.Obj("Explosion", charge);
        grate.RazvaljenaResetka = s.Obj("Broken");
        grate.Explosion.SetActive(false);
        grate.RazvaljenaResetka.SetActive(false);
        Run();
        // The charge goes off between 1.9 s and 2.1 s. The broken grate appears one second after
        // that, at 3.1 s.
        grate.ExplosionPlaced();
        Run(1.9f);
        Assert.False(grate.Explosion.activeSelf);
        Run(0.2f);
        Assert.True(grate.Explosion.activeSelf);
        Assert.False(charge.GetComponent<Rigidbody>().useGravity);
        Assert.False(grate.RazvaljenaResetka.activeSelf);
        Run(1f);
        Assert.True(grate.RazvaljenaResetka.activeSelf);
        Assert.False(grate.gameObject.activeSelf);
        Assert.False(box.enabled);
        Assert.False(charge.activeSelf);
    }

    (ForceSlider, Slider, Rigidbody) Thrower()
    {
        GameObject hud = s.gui.pnlHud;
        Slider slider = s.Add<Slider>("forceSlider", hud);
        ForceSlider button = s.Add<Button>("btnThrow", hud).gameObject.AddComponent<ForceSlider>();
        // The held item sits under the player, kinematic and without gravity, until it is thrown.
        InteractableItem item = s.game.currentItem = s.Add<InteractableItem>("Stone", s.player);
        Rigidbody body = item.gameObject.AddComponent<Rigidbody>();
        body.isKinematic = true;
        body.useGravity = false;
        Run();
        button.ShowOrHideSlider(true);
        button.OnPointerDown(new PointerEventData());
        return (button, slider, body);
    }

    [Fact]
    public void HoldingChargesTheSliderAndReleaseThrowsWithThatForce()
    {
        (ForceSlider button, Slider slider, Rigidbody body) = Thrower();
        Run(1f);
        // One second of holding is expected to put the slider at 6, to three decimal places.
        Assert.Equal(6f, slider.value, 3);
        button.OnPointerUp(new PointerEventData());
        // The player stands at the origin with no rotation, so the throw is along +z with a speed
        // equal to the slider's value.
        Assert.Equal(new Vector3(0, 0, slider.value), body.velocity);
        Assert.True(body.useGravity);
        Assert.False(slider.gameObject.activeSelf);
    }

    [Fact]
    public void SliderStaysWithinOneToTenWhileHeld()
    {
        (ForceSlider button, Slider slider, Rigidbody body) = Thrower();
        // 40 frames of 0.1 s is four seconds of holding. The value must never leave 1..10, and the
        // release at the end throws at 9 to 10.
        for (int i = 0; i < 40; i++)
        {
            Run();
            Assert.InRange(slider.value, 1f, 10f);
        }
        button.OnPointerUp(new PointerEventData());
        Assert.InRange(body.velocity.z, 9f, 10f);
    }

    [Fact]
    public void TerrainPartsShowWhileThePlayerIsInside()
    {
        TriggerTerenParts parts = s.Add<TriggerTerenParts>("Terrain");
        parts.terenParts.Add(s.Obj("Hill"));
        // The trigger volume is a child of the terrain object. Entering it shows the hill, and
        // leaving it hides the hill again.
        TrigerOne volume = s.Add<TrigerOne>("Volume", parts.gameObject);
        Run();
        Assert.False(parts.terenParts[0].activeSelf);
        TestScene.Enter(volume, s.player);
        Run();
        Assert.True(parts.terenParts[0].activeSelf);
        TestScene.Enter(volume, s.player, false);
        Run();
        Assert.False(parts.terenParts[0].activeSelf);
    }
}
