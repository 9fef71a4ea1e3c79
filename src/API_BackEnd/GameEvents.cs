/*
 * Keeps one public delegate field per game event, each with a Call method that fires it: game code
 * calls the Call methods and mods attach handlers to the fields. Each Call uses a null-conditional
 * invoke, so firing an event with no handlers does nothing. The fields are plain public delegates,
 * not events, so assigning with = replaces every handler already attached, and += is needed to add
 * one.
 */
using UnityEngine;

namespace WusModApi
{
    public class GameEvents
    {

        // Event Delegates
        // Time
        public delegate void onSecondTick(int currentSecond);
        public delegate void onMinuteTick(int currentMinute);

        // Units
        public delegate void onFlagDie(IUnit dyingFlag, IUnit killer);
        /// <summary>
        /// The amount is passed on exactly as given; nothing here checks its sign or range.
        /// </summary>
        public delegate void onUnitTakeDamage(IUnit damaged, IUnit attacker, float amount);
        public delegate void onSubUnitDie(IUnit subUnitOwner, IUnit killer);


        // Time
        public onSecondTick OnSecondTickCallback;
        public onMinuteTick OnMinuteTickCallback;

        // Units
        public onFlagDie OnFlagDieCallback;
        public onUnitTakeDamage onUnitTakeDamageCallback;
        public onSubUnitDie onSubUnitDieCallback;

        // Methods
        // Time
        public void CallOnSecondTick(int currentSecond)
        {
            OnSecondTickCallback?.Invoke(currentSecond);
        }
        public void CallOnMinuteTick(int currentMinute)
        {
            OnMinuteTickCallback?.Invoke(currentMinute);
        }
        
        // Units
        public void CallOnFlagDie(IUnit dyingFlag, IUnit killer)
        {
            OnFlagDieCallback?.Invoke(dyingFlag, killer);
        }
        public void CallUnitTakeDamage(IUnit damaged, IUnit attacker, float amount)
        {
            // Handlers run one after another in the order they were added, so an exception from
            // one stops the later ones.
            onUnitTakeDamageCallback?.Invoke(damaged, attacker, amount);
        }
        public void CallonSubUnitDie(IUnit subUnitOwner, IUnit killer)
        {
            onSubUnitDieCallback?.Invoke(subUnitOwner, killer);
        }
        
    }
}
