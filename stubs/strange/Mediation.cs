// Stand-in for the StrangeIoC framework (not StrangeIoC itself): views that join the context, and
// the mediators the context attaches to them.
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;

namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// A view joins the newest context on Awake or on Start, whichever comes first while a context
    /// exists, and receives the mediator bound to its exact type. Destroying the view calls the
    /// mediator's OnRemove and destroys it.
    /// </summary>
    public class View : MonoBehaviour
    {
        private bool joined;
        private Mediator mediator;

        protected virtual void Awake()
        {
            Join();
        }

        protected virtual void Start()
        {
            Join();
        }

        protected virtual void OnDestroy()
        {
            if (mediator != null)
            {
                mediator.OnRemove();
                Destroy(mediator);
                mediator = null;
            }
        }

        private void Join()
        {
            if (joined || MVCSContext.current == null)
                return;
            joined = true;
            mediator = MVCSContext.current.mediationBinder.Mediate(this);
        }
    }

    public class Mediator : MonoBehaviour
    {
        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }

        public virtual void OnEnabled()
        {
        }
    }

    public class MediationBinder
    {
        private readonly InjectionBinder injectionBinder;
        private readonly Dictionary<Type, Type> mediatorTypes = new Dictionary<Type, Type>();

        internal MediationBinder(InjectionBinder injectionBinder)
        {
            this.injectionBinder = injectionBinder;
        }

        public MediationBinding Bind<T>() where T : View => new MediationBinding(mediatorTypes, typeof(T));

        /// <summary>
        /// Adds the bound mediator to the view's object, fills it (its view-typed property gets the
        /// view), registers it, and enables it while the view is enabled.
        /// </summary>
        internal Mediator Mediate(View view)
        {
            if (!mediatorTypes.TryGetValue(view.GetType(), out var type))
                return null;
            var mediator = (Mediator)view.gameObject.AddComponent(type);
            injectionBinder.Inject(mediator, new Dictionary<Type, object> { [view.GetType()] = view });
            mediator.OnRegister();
            if (view.enabled)
                mediator.OnEnabled();
            return mediator;
        }
    }

    public class MediationBinding
    {
        private readonly Dictionary<Type, Type> mediatorTypes;
        private readonly Type viewType;

        internal MediationBinding(Dictionary<Type, Type> mediatorTypes, Type viewType)
        {
            this.mediatorTypes = mediatorTypes;
            this.viewType = viewType;
        }

        public void To<T>() where T : Mediator => mediatorTypes[viewType] = typeof(T);
    }
}
