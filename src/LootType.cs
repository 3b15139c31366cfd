using UnityEngine;
	
/// <summary>
/// Loot types that can be picked up
/// </summary>
public enum LootType
{
    /// <summary>
    /// Unity stores enum fields as integers 0–3 in this order, so reordering changes saved values.
    /// </summary>
    Money,
    Health,
    Ammo,
    Experience
}
