/*
 * Tests that a reader holds a native pointer after construction and none after Dispose, including
 * after a repeated Dispose.
 */
using System.Reflection;
using VectorDeviceParamatersLibraryNET;
using Xunit;

public class DeviceParamsReaderNETTests
{
    private static unsafe bool HoldsReader(DeviceParamsReaderNET reader)
    {
        // Looks up the private field by its exact name, so renaming that field breaks this helper.
        var field = typeof(DeviceParamsReaderNET).GetField("m_pDeviceParamsReader", BindingFlags.NonPublic | BindingFlags.Instance)!;
        return Pointer.Unbox(field.GetValue(reader)!) != null;
    }

    [Fact]
    public void OpensAndReleasesTheNativeReaderOnce()
    {
        var reader = new DeviceParamsReaderNET();
        Assert.True(HoldsReader(reader));

        reader.Dispose();
        Assert.False(HoldsReader(reader));

        reader.Dispose();
        Assert.False(HoldsReader(reader));
    }
}
