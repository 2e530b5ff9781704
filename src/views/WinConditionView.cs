/*
 * When asked, logs a message and activates the win screen object.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace gartador.theritual.views
{
    public class WinConditionView : View
    {
        public GameObject WinScreen;

        public void ShowWinScreen()
        {
            Debug.Log("You win.");
            WinScreen.SetActive(true);
        }
    }
}
