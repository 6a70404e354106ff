/*
 * Wraps a native IDeviceParamsReader pointer obtained from Module1.CreateDeviceParams and returns
 * it to Module1.DestroyDeviceParams when the object is disposed or finalized. Dispose() and the
 * finalizer both reach Terminate through Dispose(bool), and Terminate nulls the pointer after
 * releasing it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using VectorDeviceParametersLibrary;

namespace VectorDeviceParamatersLibraryNET
{
    public partial class DeviceParamsReaderNET : IDisposable
    {
        #region constructor
        public unsafe DeviceParamsReaderNET()
        {
            m_pDeviceParamsReader = null;
            // This instance owns the returned pointer until Terminate hands it back.
            m_pDeviceParamsReader = Module1.CreateDeviceParams();
        }

        ~DeviceParamsReaderNET()
        {
            Dispose(false);
        }
        #endregion

        #region private fields
        private unsafe IDeviceParamsReader* m_pDeviceParamsReader;
        #endregion

        #region type definition(s)
       /// <summary>
       /// Values run 1 to 12 in three groups of four, one group per suffix, each ordered Expired,
       /// ExpiresSoon, ReactivationNeeded, NeedsVersionUpdate.
       /// </summary>
       public enum InfoTextDescriptor
       {  Expired01 = 1,
          ExpiresSoon01 = 2,
          ReactivationNeeded01 = 3,
          NeedsVersionUpdate01 = 4,
          Expired49 = 5,
          ExpiresSoon49 = 6,
          ReactivationNeeded49 = 7,
          NeedsVersionUpdate49 = 8,
          Expired81 = 9,
          ExpiresSoon81 = 10,
          ReactivationNeeded81 = 11,
          NeedsVersionUpdate81 = 12,
       };
        #endregion

        #region Alternative Finalizer Sol.
        private void ReleaseOnFinalize()
        {
            Terminate();
        }
        #endregion

        #region Dispose

        private unsafe void Terminate()
        {
            // The null check makes repeated calls harmless, because after the first release the
            // pointer is null.
            if (m_pDeviceParamsReader != null)
            {
                Module1.DestroyDeviceParams(m_pDeviceParamsReader);
                m_pDeviceParamsReader = null;
            }
        }

        private void ReleaseOnDispose()
        {
            Terminate();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches call Terminate, so the cleanup is the same from Dispose and from the
            // finalizer.
            if (true == disposing)
            {
                Terminate();
            }
            else
            {
                Terminate();
            }
        }

        public void Dispose()
        {
			Dispose(true);
			// The native object is already released, so the finalizer is not needed.
			GC.SuppressFinalize(this);
        }
        #endregion
    }
};
