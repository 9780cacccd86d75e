/*
 * Tests the zone system through the TestScene harness. Zones name the models they keep alive, and
 * entering a zone's volume shows those models and hides the models of zones that nobody occupies.
 * The tests cover a model shared by two zones, the RC car entering instead of the player, and
 * RestartPlayer putting back the start zone, the player, the telephone's lamp and the pins.
 */
using UnityEngine;
using Xunit;

public class ZoneTests
{
    [Fact]
    public void EnteringAZoneShowsItsModelsAndHidesThoseOfEmptyZones()
    {
        TestScene s = new TestScene();
        // "Stairs" belongs to both zones, so it stays shown whichever of the two is occupied.
        NewTriggersParent hall = s.Zone("Hall", "HallModel", "Stairs");
        NewTriggersParent kitchen = s.Zone("Kitchen", "KitchenModel", "Stairs");
        GameObject hallModel = s.Model("HallModel"), stairs = s.Model("Stairs"), kitchenModel = s.Model("KitchenModel");
        s.Activate();
        Host.RunFrame(0.1f);

        TestScene.Volume(kitchen, s.player);
        Assert.True(kitchenModel.activeSelf);
        Assert.True(stairs.activeSelf);
        // The hall is empty, so its own model is hidden.
        Assert.False(hallModel.activeSelf);

        // Leaving changes nothing until the next refresh.
        TestScene.Volume(kitchen, s.player, false);
        Assert.True(kitchenModel.activeSelf);
        // Entering the hall hides the kitchen model now that the kitchen is empty, while the
        // shared stairs stay.
        TestScene.Volume(hall, s.player);
        Assert.False(kitchenModel.activeSelf);
        Assert.True(hallModel.activeSelf);
        Assert.True(stairs.activeSelf);
    }

    [Fact]
    public void TheZoneTheRcCarEntersShowsItsModels()
    {
        TestScene s = new TestScene();
        // With playerOrRc false, only the object tagged "RC" is expected to drive the zones.
        s.game.playerOrRc = false;
        NewTriggersParent garage = s.Zone("Garage", "GarageModel");
        s.Zone("Hall", "HallModel");
        GameObject garageModel = s.Model("GarageModel"), hallModel = s.Model("HallModel"), rc = s.Obj("RC");
        rc.tag = "RC";
        rc.AddComponent<BoxCollider>();
        s.Activate();
        Host.RunSeconds(0.2f);
        // At 0.2 s no zone is occupied, so the garage model is hidden.
        Assert.False(garageModel.activeSelf);

        TestScene.Volume(garage, rc);
        Assert.True(garageModel.activeSelf);
        Assert.False(hallModel.activeSelf);
    }

    [Fact]
    public void RestartRestoresTheStartZonesRelightsTheTelephoneAndResetsThePins()
    {
        TestScene s = new TestScene();
        NewTriggersParent start = s.Zone("Start", "StartModel"), attic = s.Zone("Attic", "AtticModel");
        GameObject startModel = s.Model("StartModel"), atticModel = s.Model("AtticModel"), pin = s.Obj("Pin");
        Telephone phone = s.Add<Telephone>("Telephone");
        MeshRenderer lamp = s.Add<MeshRenderer>("Lamp", phone.gameObject);
        phone.telephoneAudioNames.AddRange(new[] { "m1", "m2", "m3", "m4" });
        // The start state that restart must restore: the pin at (2, 0, 4) with no rotation, and
        // the player at (1, 0, 1).
        pin.transform.position = new Vector3(2, 0, 4);
        BoxCollider pinCollider = s.Add<Cunj>("Cunj", pin).gameObject.AddComponent<BoxCollider>();
        s.player.transform.position = new Vector3(1, 0, 1);
        s.Activate();
        TestScene.Volume(start, s.player);
        Host.RunSeconds(0.2f);

        // These steps change every part that restart must undo: the phone is unlit, the pin's
        // collider is off, the pin is moved and turned 90 degrees about x, and the player is in
        // the attic.
        phone.PlaySecretary();
        TestScene.Enter(pinCollider, s.player);
        pin.transform.SetPositionAndRotation(new Vector3(3, 0, 4), Quaternion.Euler(90, 0, 0));
        TestScene.Volume(start, s.player, false);
        TestScene.Volume(attic, s.player);
        s.player.transform.position = new Vector3(9, 0, 9);
        Assert.False(startModel.activeSelf || lamp.enabled || pinCollider.enabled);

        // Restart must bring back the start zone's model, hide the attic model, return the player
        // and the pin, and re-enable the lamp and the pin's collider.
        s.game.RestartPlayer();
        Assert.True(startModel.activeSelf);
        Assert.False(atticModel.activeSelf);
        Assert.Equal(new Vector3(1, 0, 1), s.player.transform.position);
        Assert.True(lamp.enabled && pinCollider.enabled);
        Assert.Equal(new Vector3(2, 0, 4), pin.transform.position);
        Assert.Equal(Quaternion.identity, pin.transform.rotation);
    }
}
