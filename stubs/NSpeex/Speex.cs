// Stand-in for the NSpeex library (Speex speech codec), which no package registry serves here.
// It codes NO Speex: it keeps only the frame contract the app's SpeexCode relies on. "Encoding" packs
// each 16-bit sample as two bytes (little-endian), "decoding" unpacks them, so Encode -> Decode gives
// the samples back unchanged. A wideband frame is 320 samples (20 ms at 16 kHz). Quality is kept only.
namespace NSpeex
{
    public enum BandMode { Wide }

    public class SpeexEncoder
    {
        public SpeexEncoder(BandMode mode)
        {
        }

        public int Quality { get; set; }

        public int FrameSize { get { return 320; } }

        /// <summary>Packs inCount samples into outData from outOffset; returns the bytes written.</summary>
        public int Encode(short[] inData, int inOffset, int inCount, byte[] outData, int outOffset, int outCount)
        {
            for (int i = 0; i < inCount; i++)
            {
                outData[outOffset + 2 * i] = (byte)inData[inOffset + i];
                outData[outOffset + 2 * i + 1] = (byte)(inData[inOffset + i] >> 8);
            }
            return inCount * 2;
        }
    }

    public class SpeexDecoder
    {
        public SpeexDecoder(BandMode mode, bool enhanced)
        {
        }

        public int FrameSize { get { return 320; } }

        /// <summary>
        /// Unpacks inCount bytes into samples from outOffset and returns their number; a lost frame
        /// gives one frame of silence.
        /// </summary>
        public int Decode(byte[] inData, int inOffset, int inCount, short[] outData, int outOffset, bool lostFrame)
        {
            if (lostFrame)
            {
                System.Array.Clear(outData, outOffset, FrameSize);
                return FrameSize;
            }
            for (int i = 0; i < inCount / 2; i++)
                outData[outOffset + i] = (short)(inData[inOffset + 2 * i] | (inData[inOffset + 2 * i + 1] << 8));
            return inCount / 2;
        }
    }

    /// <summary>The app puts no frames in, so each Get gives a lost frame (one frame of silence).</summary>
    public class SpeexJitterBuffer
    {
        private readonly SpeexDecoder decoder;

        public SpeexJitterBuffer(SpeexDecoder decoder)
        {
            this.decoder = decoder;
        }

        public void Get(short[] decodedFrame)
        {
            decoder.Decode(null, 0, 0, decodedFrame, 0, true);
        }
    }
}
