/*
 * Base for views that belong to an ObjectView higher in the hierarchy. Awake finds the nearest
 * one, and ObjectID reads that parent's ID, or -1 if none was found.
 */
using strange.extensions.mediation.impl;
using UnityEngine.Assertions;

namespace gartador.theritual.views
{
    public class ObjectChildView : View
    {
        public ObjectView ObjectParent { get; private set; }
        public int ObjectID
        {
            get
            {
                if (ObjectParent != null)
                    return ObjectParent.ObjectID;

                return -1;
            }
        }



        protected override void Awake()
        {
            ObjectParent = GetComponentInParent<ObjectView>();
            Assert.IsNotNull(ObjectParent, "Couldn't find ObjectView");
        }

    }
}
