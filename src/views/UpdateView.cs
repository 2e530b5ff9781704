/*
 * Raises UpdateEvent once per frame from Update; the empty default delegate means raising it with
 * no subscribers does not throw.
 */
using System;
using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class UpdateView : View
    {
        public event Action UpdateEvent = delegate { };

        private void Update()
        {
            UpdateEvent();
        }
    }
}
