// Stand-in for the StrangeIoC framework (not StrangeIoC itself): commands run by the signals they
// are bound to.
using System;
using System.Collections.Generic;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;

namespace strange.extensions.command.impl
{
    /// <summary>
    /// Binding a signal type to a command hooks that signal's dispatch, so each dispatch creates
    /// the command (or reuses one when pooled), fills its properties with the dispatched values by
    /// the signal's generic argument types, and then runs Execute.
    /// </summary>
    public class Command
    {
        public virtual void Execute()
        {
        }
    }

    public class CommandBinder
    {
        private readonly InjectionBinder injectionBinder;

        internal CommandBinder(InjectionBinder injectionBinder)
        {
            this.injectionBinder = injectionBinder;
        }

        /// <summary>The signal is the injector's singleton, bound so here if it is not yet.</summary>
        public CommandBinding Bind<TSignal>() where TSignal : BaseSignal
        {
            if (!injectionBinder.HasBinding(typeof(TSignal)))
                injectionBinder.Bind<TSignal>().ToSingleton();
            var binding = new CommandBinding(injectionBinder, typeof(TSignal).BaseType.GetGenericArguments());
            injectionBinder.GetInstance<TSignal>().Dispatched += binding.Run;
            return binding;
        }
    }

    public class CommandBinding
    {
        private readonly InjectionBinder injectionBinder;
        private readonly Type[] valueTypes;
        private Type commandType;
        private bool pooled;
        private Command pooledCommand;

        internal CommandBinding(InjectionBinder injectionBinder, Type[] valueTypes)
        {
            this.injectionBinder = injectionBinder;
            this.valueTypes = valueTypes;
        }

        public CommandBinding To<T>() where T : Command
        {
            commandType = typeof(T);
            return this;
        }

        /// <summary>One instance serves every dispatch, filled anew each time.</summary>
        public CommandBinding Pooled()
        {
            pooled = true;
            return this;
        }

        internal void Run(object[] values)
        {
            var command = pooledCommand ?? (Command)Activator.CreateInstance(commandType, true);
            if (pooled)
                pooledCommand = command;
            var given = new Dictionary<Type, object>();
            for (var i = 0; i < values.Length; i++)
                given[valueTypes[i]] = values[i];
            injectionBinder.Inject(command, given);
            command.Execute();
        }
    }
}
