// Stand-in for DirectShow's AVI writer: motion-JPEG frames in a RIFF AVI file, written by hand for
// the simulated camera. Not DirectShow.
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DirectShowLib
{
    /// <summary>
    /// Writes an AVI file of JPEG frames. The constructor writes the headers with zeroed sizes and
    /// frame counts and records where they sit. Write appends each frame as a "00dc" chunk,
    /// repeating it to keep pace with the stopwatch at the given rate, and logs an index entry.
    /// Close appends the idx1 index and patches the zeroed fields.
    /// </summary>
    internal sealed class MjpegAvi
    {
        private readonly BinaryWriter w;
        private readonly BinaryWriter index = new BinaryWriter(new MemoryStream());
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private readonly int rate;
        private readonly long totalFramesAt, lengthAt, moviAt;
        private int frames;

        public MjpegAvi(string path, Size size, int rate)
        {
            this.rate = rate;
            int bytes = size.Width * size.Height * 3;
            w = new BinaryWriter(new FileStream(path, FileMode.Create));
            Tag("RIFF"); w.Write(0); Tag("AVI ");
            Tag("LIST"); w.Write(192); Tag("hdrl");
            Tag("avih"); w.Write(56);
            w.Write(1000000 / rate); w.Write(0); w.Write(0); w.Write(0x10); // us per frame, max rate, padding, has index
            totalFramesAt = w.BaseStream.Position;
            w.Write(0); w.Write(0); w.Write(1); w.Write(bytes);             // frames, initial, streams, buffer
            w.Write(size.Width); w.Write(size.Height); w.Write(new byte[16]);
            Tag("LIST"); w.Write(116); Tag("strl");
            Tag("strh"); w.Write(56); Tag("vids"); Tag("MJPG");
            w.Write(0); w.Write(0); w.Write(0); w.Write(1); w.Write(rate); w.Write(0); // flags, priority+language, initial, scale, rate, start
            lengthAt = w.BaseStream.Position;
            w.Write(0); w.Write(bytes); w.Write(-1); w.Write(0);              // length, buffer, quality, sample size
            w.Write((short)0); w.Write((short)0); w.Write((short)size.Width); w.Write((short)size.Height);
            Tag("strf"); w.Write(40);
            w.Write(40); w.Write(size.Width); w.Write(size.Height); w.Write((short)1); w.Write((short)24);
            Tag("MJPG"); w.Write(bytes); w.Write(new byte[16]);
            Tag("LIST"); w.Write(0);
            moviAt = w.BaseStream.Position;
            Tag("movi");
        }

        /// <summary>Appends the frame, repeated until the frame count keeps up with the clock; nothing when it is ahead.</summary>
        public void Write(Bitmap frame)
        {
            int target = (int)(clock.Elapsed.TotalSeconds * rate) + 1;
            if (frames >= target)
                return;
            byte[] jpeg;
            using (var ms = new MemoryStream())
            {
                frame.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            while (frames < target)
            {
                index.Write("00dc".ToCharArray()); index.Write(0x10); index.Write((int)(w.BaseStream.Position - moviAt)); index.Write(jpeg.Length);
                Tag("00dc"); w.Write(jpeg.Length); w.Write(jpeg);
                if (jpeg.Length % 2 == 1) w.Write((byte)0);
                frames++;
            }
        }

        public void Close()
        {
            long moviEnd = w.BaseStream.Position;
            Tag("idx1"); w.Write((int)index.BaseStream.Length); w.Write(((MemoryStream)index.BaseStream).ToArray());
            long end = w.BaseStream.Position;
            Patch(4, end - 8);
            Patch(moviAt - 4, moviEnd - moviAt);
            Patch(totalFramesAt, frames);
            Patch(lengthAt, frames);
            w.Close();
        }

        private void Tag(string fourcc) { w.Write(fourcc.ToCharArray()); }

        private void Patch(long at, long value)
        {
            w.BaseStream.Position = at;
            w.Write((int)value);
        }
    }
}
