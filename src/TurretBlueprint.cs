/*
 * A turret option's cost and colour; Clone copies both value fields.
 */
using System;
using UnityEngine;

[Serializable]
public class TurretBlueprint : ICloneable {
    public int cost;
    public Color32 color;

    public object Clone() {
        return MemberwiseClone();
    }
}
