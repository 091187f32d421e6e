/*
 * Declares a two-value mode enumeration and a disposable class following the dispose pattern: the
 * public Dispose runs the virtual overload with true, then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace SimulatorLib
{
    public enum CollisionDetectionMode : int
    {
        Immediate = 1,
        Persistent = 0
    }

    public class SimulatorLibClass : IDisposable
    {
        public SimulatorLibClass()
        {
        }

        void ReleaseManagedResources()
        {
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true; the flag is marshalled as a one-byte
        /// value.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
