/*
 * Contract for a game unit as mods see it: its id, player and garrison flags, position and object
 * targets, cached game object, and calls that add sub-units or heal it.
 */
using UnityEngine;

namespace WusModApi
{
    public interface IUnit
    {
        string Id { get; }
        bool PlayerUnit { get; }
        bool IsInGarrison { get; }
        Vector3 Target { get; set; }
        GameObject CachedGameObject { get; set; }
        GameObject ObjectTarget { get; set; }
        
        void AddSubUnit(bool fullHp = true, bool canGivePoints = true);
        void Heal(float amount, bool resurrectUnits);
    }
}
