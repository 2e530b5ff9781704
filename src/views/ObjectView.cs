/*
 * Holds an object's ID, which its ObjectChildView children read, and toggles a Selector GameObject
 * to show whether it is selected. Awake hides the selector, so Selector must be assigned.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using gartador.theritual.models;
using gartador.theritual.types;

namespace gartador.theritual.views
{
    public class ObjectView : View
    {
        [HideInInspector]
        public bool Initialized;
        public GameObject Selector;
        public int ObjectID = -1;
        public bool AutoAssignID = true;


        private void Awake()
        {
            SetSelected(false);
        }

        public void SetSelected(bool isSelected)
        {
            Selector.SetActive(isSelected);
        }
    }
}
