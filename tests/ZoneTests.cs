using UnityEngine;
using Xunit;

public class ZoneTests
{
    [Fact]
    public void EnteringAZoneShowsItsModelsAndHidesThoseOfEmptyZones()
    {
        TestScene s = new TestScene();
        NewTriggersParent hall = s.Zone("Hall", "HallModel", "Stairs");
        NewTriggersParent kitchen = s.Zone("Kitchen", "KitchenModel", "Stairs");
        GameObject hallModel = s.Model("HallModel"), stairs = s.Model("Stairs"), kitchenModel = s.Model("KitchenModel");
        s.Activate();
        Host.RunFrame(0.1f);

        TestScene.Volume(kitchen, s.player);
        Assert.True(kitchenModel.activeSelf);
        Assert.True(stairs.activeSelf);
        Assert.False(hallModel.activeSelf);

        // Leaving changes nothing until the next refresh.
        TestScene.Volume(kitchen, s.player, false);
        Assert.True(kitchenModel.activeSelf);
        TestScene.Volume(hall, s.player);
        Assert.False(kitchenModel.activeSelf);
        Assert.True(hallModel.activeSelf);
        Assert.True(stairs.activeSelf);
    }
}
