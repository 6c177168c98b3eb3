using System;
using System.Threading;

namespace ValnoRo.ProcessCommunication.Service
{
    /// <summary>
    /// Allows for completed async results.
    /// Used to wrap AsyncCallback method invoke method results.
    /// </summary>
    /// <typeparam name="T">AsyncCallback method return type.</typeparam>
    public class CompletedAsyncResult<T> : IAsyncResult
    {
        /// <summary>
        /// CompletedAsyncResult wraps a value that is already available, for Begin/End style
        /// service methods that finish synchronously.
        /// </summary>
        private readonly T data;
        public CompletedAsyncResult(T data)
        {
            this.data = data;
        }

        public T Data
        {
            get
            {
                return data;
            }
        }

        public object AsyncState
        {
            // AsyncState returns the result data itself, not a caller-supplied state object.
            get { return data; }
        }

        public WaitHandle AsyncWaitHandle
        {
            // AsyncWaitHandle is not implemented and throws. Callers must rely on IsCompleted,
            // which is always true.
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }
    }
}
