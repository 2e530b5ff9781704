// Stand-in for the StrangeIoC framework (not StrangeIoC itself): the context that holds the
// binders, and the view that starts it.
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;

namespace strange.extensions.context.api
{
    public interface IContext
    {
        IContext Start();
    }
}

namespace strange.extensions.context.impl
{
    using strange.extensions.context.api;

    public class MVCSContext : IContext
    {
        /// <summary>The newest context, which views join.</summary>
        internal static MVCSContext current;

        public readonly InjectionBinder injectionBinder = new InjectionBinder();
        public readonly CommandBinder commandBinder;
        public readonly MediationBinder mediationBinder;

        public MVCSContext(MonoBehaviour view, bool autoMapping)
        {
            commandBinder = new CommandBinder(injectionBinder);
            mediationBinder = new MediationBinder(injectionBinder);
            current = this;
        }

        public virtual IContext Start()
        {
            mapBindings();
            return this;
        }

        protected virtual void mapBindings()
        {
        }
    }

    public class ContextView : MonoBehaviour
    {
        public IContext context;
    }
}
