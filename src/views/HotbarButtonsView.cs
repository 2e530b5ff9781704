/*
 * Gives each hotbar button one public method, which logs a flavour message and raises
 * ButtonPressedEvent with its action type: Pray, Wave, Dance or Use. HotbarButtonsMediator turns
 * that event into an ActionInputSignal dispatch. The methods take no parameters, so a UI button
 * can call them directly.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using gartador.theritual.types;

namespace gartador.theritual.views
{
    public class HotbarButtonsView : View
    {
        /// <summary>
        /// Starts with an empty delegate, so raising the event does not throw a null reference when
        /// nothing has subscribed.
        /// </summary>
        public event Action<PlayerActionTypes> ButtonPressedEvent = delegate { };

        public void UsePrayDruid()
        {
            Debug.Log("You knelt in prayer.  There was no response.  No one is listening, you will die alone and in pain.  Eat Arbys");
            ButtonPressedEvent(PlayerActionTypes.Pray);
        }

        public void UseWaveDruid()
        {
            Debug.Log("You called the waves.  Tons of water smashed into the city.  It wasn't prepared.  Millions died.");
            ButtonPressedEvent(PlayerActionTypes.Wave);
        }

        public void UseDanceDruid()
        {
            Debug.Log("You set fire to the dance floor.  The club burned down.  You are a wanted man druid Dave.");
            ButtonPressedEvent(PlayerActionTypes.Dance);
        }

        public void UseActionDruid()
        {
            Debug.Log("You took action.  In your ill advised attempt you destroyed plans that were centuries in the making.  Nice job you jerk.");
            ButtonPressedEvent(PlayerActionTypes.Use);
        }
    }
}
