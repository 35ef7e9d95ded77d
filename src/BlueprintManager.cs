/*
 * Supplies turret blueprints: a fixed list of build choices, and a single upgrade derived from a
 * given blueprint by cloning it, doubling its cost and darkening its color.
 */
using System.Collections.Generic;
using UnityEngine;

public class BlueprintManager : MonoBehaviour {
    public TurretBlueprint blueprintTurret;
    public List<TurretBlueprint> turretOptions;

    public List<TurretBlueprint> RequestBuildOptions() {
        return turretOptions;
    }

    public List<TurretBlueprint> RequestUpgrades(TurretBlueprint current) {
        List<TurretBlueprint> upgrades = new List<TurretBlueprint>();

        TurretBlueprint upgrade1 = (TurretBlueprint)current.Clone();
        // For example, a cost of 50 becomes 100.
        upgrade1.cost = upgrade1.cost * 2;
        // A factor of 0.6 moves each channel 60% of the way toward dark, semi-transparent black;
        // for example, alpha 255 becomes 222.
        upgrade1.color = Color32.Lerp(upgrade1.color, new Color32(0, 0, 0, 200), 0.6f);
        upgrades.Add(upgrade1);
        return upgrades;
    }
}
