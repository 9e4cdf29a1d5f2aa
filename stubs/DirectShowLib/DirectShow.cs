// Stand-in for Windows' camera framework (DirectShow, through the DirectShowLib wrapper): the few
// types the program uses, written here for a simulated camera (SkyCamera.cs). Not DirectShow.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("52ad9802-ea9f-4823-bd3a-b446e943a9fc");
    }

    /// <summary>A capture device. The only one is the stand-in sky camera.</summary>
    public sealed class DsDevice
    {
        private static SkyCamera camera;

        private DsDevice(string name) { Name = name; }

        public string Name { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid category)
        {
            return category == FilterCategory.VideoInputDevice ? new[] { new DsDevice("DSR3 simulated sky camera") } : new DsDevice[0];
        }

        /// <summary>The device's filter: always the same camera, so its settings last while the program runs.</summary>
        public IBaseFilter CreateFilter()
        {
            return camera ?? (camera = new SkyCamera());
        }
    }

    public static class DsError
    {
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
                throw new COMException("Camera call failed, HRESULT 0x" + hr.ToString("X8"), hr);
        }
    }

    public interface IBaseFilter { }

    // Own ids, so that typeof(...).GUID tells the two property sets apart for QuerySupported.
    [Guid("d378920f-9a49-4b14-8f26-0e12b1dee798")]
    public interface IAMCameraControl
    {
        int GetRange(CameraControlProperty property, out int min, out int max, out int step, out int defaultValue, out CameraControlFlags flags);
        int Set(CameraControlProperty property, int value, CameraControlFlags flags);
        int Get(CameraControlProperty property, out int value, out CameraControlFlags flags);
    }

    [Guid("5971ef29-b366-492c-8df4-fa132649a8f3")]
    public interface IAMVideoProcAmp
    {
        int GetRange(VideoProcAmpProperty property, out int min, out int max, out int step, out int defaultValue, out VideoProcAmpFlags flags);
        int Set(VideoProcAmpProperty property, int value, VideoProcAmpFlags flags);
        int Get(VideoProcAmpProperty property, out int value, out VideoProcAmpFlags flags);
    }

    public interface IKsPropertySet
    {
        int QuerySupported(Guid propSet, int propId, out KSPropertySupport support);
    }

    // Property numbers are the kernel-streaming property ids, which IKsPropertySet.QuerySupported takes.
    public enum CameraControlProperty { Exposure = 4 }

    public enum VideoProcAmpProperty { Gamma = 5, Gain = 8 }

    [Flags]
    public enum CameraControlFlags { Manual = 2 }

    [Flags]
    public enum VideoProcAmpFlags { Manual = 2 }

    [Flags]
    public enum KSPropertySupport { Get = 1, Set = 2 }
}
