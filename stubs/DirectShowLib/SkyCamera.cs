// Stand-in for Windows' camera framework and a webcam: a simulated sky camera, not DirectShow.
// It shows the part of a sky image round where the stand-in mount points (ASCOM SkyPointing),
// with brightness set by exposure, gain and gamma, and can record its frames to an AVI file.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    public sealed class SkyCamera : IBaseFilter, IAMCameraControl, IAMVideoProcAmp, IKsPropertySet
    {
        private const int E_PROP_ID_UNSUPPORTED = unchecked((int)0x80070490);
        // Exposure is log2 seconds (-7 is 1/128 s); gain doubles the brightness every GainDoubling units.
        private const int DefaultExposure = -7, DefaultGain = 32, DefaultGamma = 100;
        private const double GainDoubling = 20;
        private int exposure = DefaultExposure, gain = DefaultGain, gamma = DefaultGamma;
        private readonly double fov = 0.5; // degrees across the frame width
        private byte[] sky;                // BGR, 3 bytes a pixel, rows without padding
        private int skyW, skyH;
        private MjpegAvi avi;

        internal SkyCamera()
        {
            FrameSize = new Size(640, 480);
            string s = Environment.GetEnvironmentVariable("DSR3_CAMERA_SIZE");
            if (!string.IsNullOrEmpty(s))
            {
                string[] p = s.Split('x', 'X');
                FrameSize = new Size(int.Parse(p[0]), int.Parse(p[1]));
            }
            s = Environment.GetEnvironmentVariable("DSR3_CAMERA_FOV");
            if (!string.IsNullOrEmpty(s))
                fov = double.Parse(s, CultureInfo.InvariantCulture);
        }

        public Size FrameSize { get; private set; }

        public int FrameRate { get { return 10; } }

        /// <summary>
        /// The current frame (32bpp, opaque, FrameSize: Mono's picture boxes do not paint 24bpp images) for the mount's pointing and the camera settings;
        /// the caller disposes it. While a file is open the frame is also appended to it.
        /// </summary>
        public Bitmap GrabFrame()
        {
            if (sky == null)
                LoadSky();
            int w = FrameSize.Width, h = FrameSize.Height;
            double east, north, pixelsPerDegree = w / fov;
            ASCOM.DriverAccess.SkyPointing.Offset(out east, out north);
            // North moves the field up the sky image, east to the left.
            int x0 = Mod((int)Math.Round(skyW / 2.0 - east * pixelsPerDegree) - w / 2, skyW);
            int y0 = Mod((int)Math.Round(skyH / 2.0 - north * pixelsPerDegree) - h / 2, skyH);
            var lut = new byte[256];
            double k = Math.Pow(2, exposure - DefaultExposure + (gain - DefaultGain) / GainDoubling);
            for (int i = 0; i < 256; i++)
            {
                double v = 255 * Math.Pow(Math.Min(1, i * k / 255), 100.0 / gamma) + 0.5;
                lut[i] = (byte)(v > 255 ? 255 : v > 0 ? v : 0);
            }
            var cols = new int[w];
            for (int x = 0; x < w; x++)
                cols[x] = (x0 + x) % skyW * 3;
            var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            var buf = new byte[data.Stride * h];
            for (int y = 0; y < h; y++)
            {
                int src = (y0 + y) % skyH * skyW * 3, dst = y * data.Stride;
                for (int x = 0; x < w; x++, dst += 4)
                {
                    int c = src + cols[x];
                    buf[dst] = lut[sky[c]];
                    buf[dst + 1] = lut[sky[c + 1]];
                    buf[dst + 2] = lut[sky[c + 2]];
                    buf[dst + 3] = 255;
                }
            }
            Marshal.Copy(buf, 0, data.Scan0, buf.Length);
            bmp.UnlockBits(data);
            if (avi != null)
                avi.Write(bmp);
            return bmp;
        }

        /// <summary>Starts recording the grabbed frames to a motion-JPEG AVI file.</summary>
        public void StartFile(string path)
        {
            StopFile();
            avi = new MjpegAvi(path, FrameSize, FrameRate);
        }

        public void StopFile()
        {
            if (avi != null)
                avi.Close();
            avi = null;
        }

        private static int Mod(int a, int n) { return (a % n + n) % n; }

        /// <summary>The sky from the PNG named by DSR3_SKY, or else a star field drawn from a fixed seed.</summary>
        private void LoadSky()
        {
            string path = Environment.GetEnvironmentVariable("DSR3_SKY");
            if (string.IsNullOrEmpty(path))
            {
                DrawStars();
                return;
            }
            using (var png = new Bitmap(path))
            using (var bmp = new Bitmap(png.Width, png.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.DrawImage(png, 0, 0, png.Width, png.Height);
                skyW = bmp.Width;
                skyH = bmp.Height;
                sky = new byte[skyW * skyH * 3];
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, skyW, skyH), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < skyH; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, sky, y * skyW * 3, skyW * 3);
                bmp.UnlockBits(data);
            }
        }

        /// <summary>
        /// A 2048 x 2048 star field that tiles: a fixed dark grain of 10 to 18, and 1000 Gaussian
        /// stars, most faint, a few dozen saturated, slightly reddish to bluish.
        /// </summary>
        private void DrawStars()
        {
            const int n = 2048;
            var rnd = new Random(2024);
            var f = new float[n * n * 3];
            for (int i = 0; i < f.Length; i += 3)
                f[i] = f[i + 1] = f[i + 2] = 10 + rnd.Next(9);
            for (int s = 0; s < 1000; s++)
            {
                double cx = rnd.NextDouble() * n, cy = rnd.NextDouble() * n;
                double peak = 3000 * Math.Pow(10, -0.4 * 8 * Math.Pow(rnd.NextDouble(), 1 / 3.0));
                double sigma = 0.9 + 0.4 * rnd.NextDouble(), tint = 0.4 * rnd.NextDouble() - 0.2;
                int r = (int)(4 * sigma) + 1;
                for (int dy = -r; dy <= r; dy++)
                    for (int dx = -r; dx <= r; dx++)
                    {
                        int px = (int)cx + dx, py = (int)cy + dy;
                        double ex = px + 0.5 - cx, ey = py + 0.5 - cy;
                        float v = (float)(peak * Math.Exp(-(ex * ex + ey * ey) / (2 * sigma * sigma)));
                        int o = (Mod(py, n) * n + Mod(px, n)) * 3;
                        f[o] += v * (float)(1 + tint);
                        f[o + 1] += v;
                        f[o + 2] += v * (float)(1 - tint);
                    }
            }
            sky = new byte[f.Length];
            for (int i = 0; i < f.Length; i++)
                sky[i] = (byte)Math.Min(255, f[i] + 0.5f);
            skyW = skyH = n;
        }

        int IAMCameraControl.GetRange(CameraControlProperty property, out int min, out int max, out int step, out int defaultValue, out CameraControlFlags flags)
        {
            min = -13; max = -1; step = 1; defaultValue = DefaultExposure; flags = CameraControlFlags.Manual;
            return property == CameraControlProperty.Exposure ? 0 : E_PROP_ID_UNSUPPORTED;
        }

        /// <summary>
        /// The flags argument is ignored here, so a request for automatic exposure still stores the
        /// value as a manual setting; in DirectShow the flags choose between automatic and manual
        /// control of the property.
        /// </summary>
        int IAMCameraControl.Set(CameraControlProperty property, int value, CameraControlFlags flags)
        {
            if (property != CameraControlProperty.Exposure)
                return E_PROP_ID_UNSUPPORTED;
            exposure = value;
            return 0;
        }

        int IAMCameraControl.Get(CameraControlProperty property, out int value, out CameraControlFlags flags)
        {
            value = exposure; flags = CameraControlFlags.Manual;
            return property == CameraControlProperty.Exposure ? 0 : E_PROP_ID_UNSUPPORTED;
        }

        int IAMVideoProcAmp.GetRange(VideoProcAmpProperty property, out int min, out int max, out int step, out int defaultValue, out VideoProcAmpFlags flags)
        {
            bool isGain = property == VideoProcAmpProperty.Gain;
            min = isGain ? 0 : 1; max = isGain ? 255 : 500; step = 1; defaultValue = isGain ? DefaultGain : DefaultGamma;
            flags = VideoProcAmpFlags.Manual;
            return isGain || property == VideoProcAmpProperty.Gamma ? 0 : E_PROP_ID_UNSUPPORTED;
        }

        /// <summary>
        /// The flags are ignored here too, so gain and gamma stay under manual control whatever a
        /// caller passes, where in DirectShow VideoProcAmpFlags.Auto asks the device to set the
        /// property itself.
        /// </summary>
        int IAMVideoProcAmp.Set(VideoProcAmpProperty property, int value, VideoProcAmpFlags flags)
        {
            if (property == VideoProcAmpProperty.Gain)
                gain = value;
            else if (property == VideoProcAmpProperty.Gamma)
                gamma = value;
            else
                return E_PROP_ID_UNSUPPORTED;
            return 0;
        }

        int IAMVideoProcAmp.Get(VideoProcAmpProperty property, out int value, out VideoProcAmpFlags flags)
        {
            value = property == VideoProcAmpProperty.Gain ? gain : gamma; flags = VideoProcAmpFlags.Manual;
            return property == VideoProcAmpProperty.Gain || property == VideoProcAmpProperty.Gamma ? 0 : E_PROP_ID_UNSUPPORTED;
        }

        int IKsPropertySet.QuerySupported(Guid propSet, int propId, out KSPropertySupport support)
        {
            bool ok = propSet == typeof(IAMCameraControl).GUID && propId == (int)CameraControlProperty.Exposure
                || propSet == typeof(IAMVideoProcAmp).GUID && (propId == (int)VideoProcAmpProperty.Gain || propId == (int)VideoProcAmpProperty.Gamma);
            support = ok ? KSPropertySupport.Get | KSPropertySupport.Set : 0;
            return ok ? 0 : E_PROP_ID_UNSUPPORTED;
        }
    }
}
