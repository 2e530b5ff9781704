// Stand-in for the StrangeIoC framework (not StrangeIoC itself): the [Inject] attribute and an
// injector that makes bound types, once as singletons or anew at each injection.
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>Marks a property that the injector fills.</summary>
[AttributeUsage(AttributeTargets.Property)]
public class Inject : Attribute
{
}

namespace strange.extensions.injector.impl
{
    public class InjectionBinder
    {
        private readonly Dictionary<Type, InjectionBinding> bindings = new Dictionary<Type, InjectionBinding>();

        public InjectionBinding Bind<T>()
        {
            var binding = new InjectionBinding(typeof(T));
            bindings[typeof(T)] = binding;
            return binding;
        }

        internal bool HasBinding(Type type) => bindings.ContainsKey(type);

        public T GetInstance<T>() => (T)GetInstance(typeof(T));

        private object GetInstance(Type type)
        {
            if (!bindings.TryGetValue(type, out var binding))
                throw new InvalidOperationException("No injection binding for " + type);
            if (binding.instance != null)
                return binding.instance;
            var instance = Activator.CreateInstance(binding.concrete, true);
            if (binding.singleton)
                binding.instance = instance;
            Inject(instance);
            return instance;
        }

        /// <summary>
        /// Fills the target's [Inject] properties: one whose type is among the given values gets that
        /// value, the rest come from the bindings.
        /// </summary>
        internal void Inject(object target, Dictionary<Type, object> given = null)
        {
            foreach (var property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (property.IsDefined(typeof(Inject), true))
                    property.SetValue(target, given != null && given.TryGetValue(property.PropertyType, out var value)
                        ? value : GetInstance(property.PropertyType));
        }
    }

    public class InjectionBinding
    {
        internal Type concrete;
        internal bool singleton;
        internal object instance;

        internal InjectionBinding(Type type)
        {
            concrete = type;
        }

        public InjectionBinding To<T>()
        {
            concrete = typeof(T);
            return this;
        }

        public InjectionBinding ToSingleton()
        {
            singleton = true;
            return this;
        }
    }
}
