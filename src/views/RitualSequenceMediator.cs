/*
 * On enable, hands the object ID sequence set on RitualSequenceView to the ritual sequence model.
 * The mediator registers no listeners.
 */
using gartador.theritual.models;
using strange.extensions.mediation.impl;

namespace gartador.theritual.views 
{
    public class RitualSequenceMediator : Mediator
    {
        [Inject]
        public RitualSequenceView View { get; set; }

        [Inject]
        public IRitualSequenceModel ritualSequenceModel { get; set; }

        public override void OnEnabled()
        {
            ritualSequenceModel.SetSequence(View.objectIDSequence);
        }
    }
}
