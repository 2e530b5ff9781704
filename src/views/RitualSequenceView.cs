/*
 * Holds, as inspector data, the ordered object IDs that RitualSequenceMediator gives to the model.
 */
using System.Collections.Generic;
using gartador.theritual.types;

namespace gartador.theritual.views
{
    public class RitualSequenceView : strange.extensions.mediation.impl.View
    {
        public List<int> objectIDSequence;

    }
}
