using System;
using UnityEngine;

namespace gartador.theritual.views
{
    /// <summary>
    /// Sits on the object's trigger collider and tells when the player's collider enters or leaves it.
    /// </summary>
    public class ProximityColliderView : ObjectChildView
    {
        public event Action ProximityEnterEvent = delegate { };
        public event Action ProximityExitEvent = delegate { };

        private void OnTriggerEnter2D(Collider2D other)
        {
            if (other.GetComponent<PlayerCharacterView>() != null)
            {
                ProximityEnterEvent();
            }
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            if (other.GetComponent<PlayerCharacterView>() != null)
            {
                ProximityExitEvent();
            }
        }
    }
}
