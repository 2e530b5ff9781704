// Stand-in for the StrangeIoC framework (not StrangeIoC itself): signals with typed listeners.
using System;

namespace strange.extensions.signal.impl
{
    /// <summary>
    /// Every dispatch is also handed, as its values, to the commands bound to the signal. A listener
    /// removed during a dispatch is still called in that dispatch, as a delegate list is.
    /// </summary>
    public class BaseSignal
    {
        internal event Action<object[]> Dispatched = delegate { };

        protected void OnDispatched(params object[] values) => Dispatched(values);
    }

    public class Signal : BaseSignal
    {
        private Action listener = delegate { };

        public void AddListener(Action callback) => listener += callback;
        public void RemoveListener(Action callback) => listener -= callback;

        public void Dispatch()
        {
            OnDispatched();
            listener();
        }
    }

    public class Signal<T> : BaseSignal
    {
        private Action<T> listener = delegate { };

        public void AddListener(Action<T> callback) => listener += callback;
        public void RemoveListener(Action<T> callback) => listener -= callback;

        public void Dispatch(T a)
        {
            OnDispatched(a);
            listener(a);
        }
    }

    public class Signal<T, U> : BaseSignal
    {
        private Action<T, U> listener = delegate { };

        public void AddListener(Action<T, U> callback) => listener += callback;
        public void RemoveListener(Action<T, U> callback) => listener -= callback;

        public void Dispatch(T a, U b)
        {
            OnDispatched(a, b);
            listener(a, b);
        }
    }

    public class Signal<T, U, V> : BaseSignal
    {
        private Action<T, U, V> listener = delegate { };

        public void AddListener(Action<T, U, V> callback) => listener += callback;
        public void RemoveListener(Action<T, U, V> callback) => listener -= callback;

        public void Dispatch(T a, U b, V c)
        {
            OnDispatched(a, b, c);
            listener(a, b, c);
        }
    }
}
