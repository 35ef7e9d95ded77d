/*
 * Stands in for the engine: BuildScene assembles a Builder object with BuilderUI,
 * BlueprintManager, a Canvas child, prefabs and two blueprints, then runs the private Start. Main
 * hooks OnBuildAction so a pick reopens the ring with that pick's upgrades, then opens, clicks and
 * hides. Open prints each box in the ring; the tests reuse BuildScene.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Does the engine's part: builds the scene, calls Start, then clicks as a player would.
public class Program {
    public static BuilderUI BuildScene() {
        GameObject builder = new GameObject("Builder", typeof(BuilderUI), typeof(BlueprintManager));
        // Canvas is the builder's first child, and Open and Main read the ring's boxes as children
        // of child 0.
        new GameObject("Canvas").transform.SetParent(builder.transform);
        BuilderUI ui = builder.GetComponent<BuilderUI>();
        ui.buttonPrefab = new GameObject("Button", typeof(Image), typeof(Button)).GetComponent<Button>();
        ui.textPrefab = new GameObject("Text", typeof(Text)).GetComponent<Text>();
        builder.GetComponent<BlueprintManager>().turretOptions = new List<TurretBlueprint> {
            new TurretBlueprint { cost = 100, color = new Color32(200, 0, 0, 255) },
            new TurretBlueprint { cost = 150, color = new Color32(0, 0, 200, 255) }
        };
        // This runs only after the prefabs and options above are set, matching when the engine
        // would call Start.
        typeof(BuilderUI).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui, null);
        return ui;
    }

    public static void Main() {
        BuilderUI ui = BuildScene();
        BlueprintManager manager = ui.GetComponent<BlueprintManager>();
        ui.OnBuildAction += picked => Open(ui, manager.RequestUpgrades(picked));
        Open(ui, manager.RequestBuildOptions());
        // The second box holds the 150-cost blue option, so its upgrades open in the next ring.
        ui.transform.GetChild(0).GetChild(1).GetComponent<Button>().onClick.Invoke();
        ui.Hide();
        Console.WriteLine("Active after Hide: " + ui.isActive());
    }

    static void Open(BuilderUI ui, List<TurretBlueprint> options) {
        ui.lockOnPosition(new Vector3(4, 2, 7), options);
        Console.WriteLine("Ring:");
        foreach (Transform box in ui.transform.GetChild(0)) {
            Text label = box.GetChild(0).GetComponent<Text>();
            Console.WriteLine($"  {label.text} {box.GetComponent<Button>().image.color} at {box.GetComponent<RectTransform>().anchoredPosition}");
        }
    }
}
