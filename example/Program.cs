/*
 * Opens a device parameters reader and releases it when the using block exits.
 */
#:project ../src
using VectorDeviceParamatersLibraryNET;

using (var reader = new DeviceParamsReaderNET())
{
    Console.WriteLine("Device parameters reader opened.");
}
Console.WriteLine("Device parameters reader released.");
