// Stand-in for the native device parameters library, which can't be had here.
// It only allocates and frees an empty reader so that the .NET wrapper can run.
using System.Runtime.InteropServices;

namespace VectorDeviceParametersLibrary
{
    public struct IDeviceParamsReader
    {
    }

    public static unsafe class Module1
    {
        public static IDeviceParamsReader* CreateDeviceParams()
        {
            return (IDeviceParamsReader*)NativeMemory.Alloc((nuint)sizeof(IDeviceParamsReader));
        }

        public static void DestroyDeviceParams(IDeviceParamsReader* pDeviceParamsReader)
        {
            NativeMemory.Free(pDeviceParamsReader);
        }
    }
}
