/*
 * xUnit creates a new instance for each test, so every test gets a fresh scene from
 * Program.BuildScene. The tests check upgrade copies, ring layout and click dispatch.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BuildMenuTests {
    BuilderUI ui = Program.BuildScene();
    List<TurretBlueprint> options => ui.GetComponent<BlueprintManager>().turretOptions;

    [Fact]
    public void UpgradeDoublesCostAndDarkensACopy() {
        TurretBlueprint upgrade = Assert.Single(ui.GetComponent<BlueprintManager>().RequestUpgrades(options[0]));
        Assert.Equal(200, upgrade.cost);
        Assert.Equal(new Color32(80, 0, 0, 222), upgrade.color);
        // The source option keeping cost 100 shows the upgrade is a separate copy.
        Assert.Equal(100, options[0].cost);
    }

    [Fact]
    public void RingDrawsEachOptionOnceAroundTheSpot() {
        ui.lockOnPosition(new Vector3(4, 2, 7), options);
        // After a second open at the same spot, the count check below still expects exactly two
        // boxes, not four.
        ui.lockOnPosition(new Vector3(4, 2, 7), options);
        // The height is expected to be zeroed while x and z are kept.
        Assert.Equal(new Vector3(4, 0, 7), ui.transform.localPosition);
        // The first option is expected 60 units above the centre and the second 60 below.
        Vector2[] places = { new Vector2(0, 60), new Vector2(0, -60) };
        int i = 0;
        foreach (Transform box in ui.transform.GetChild(0)) {
            Assert.Equal("$" + options[i].cost, box.GetChild(0).GetComponent<Text>().text);
            Assert.Equal(options[i].color, box.GetComponent<Button>().image.color);
            Assert.Equal(places[i++], box.GetComponent<RectTransform>().anchoredPosition);
        }
        Assert.Equal(2, i);
        Assert.True(ui.isActive());
        ui.Hide();
        Assert.False(ui.isActive());
    }

    [Fact]
    public void ClickBuildsThatButtonsOwnBlueprint() {
        TurretBlueprint built = null;
        ui.OnBuildAction += option => built = option;
        ui.lockOnPosition(Vector3.zero, options);
        ui.transform.GetChild(0).GetChild(0).GetComponent<Button>().onClick.Invoke();
        // Assert.Same requires the button to pass the very blueprint it was built from, not a
        // copy.
        Assert.Same(options[0], built);
    }
}
