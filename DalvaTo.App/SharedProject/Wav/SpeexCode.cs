/*
 * Encodes raw 16-bit PCM audio to Speex and decodes it back, using a wideband encoder and a
 * wideband decoder made in the constructor and kept for the object's life. EncodeAudio cuts the
 * input into 3200-byte chunks, turns each chunk into samples and appends the encoded bytes.
 * DecodeAudio cuts encoded data into 72-byte pieces and passes each piece to the private Decode,
 * which turns the samples back into bytes. DecodeAudioQ instead pulls frames through a jitter
 * buffer over the decoder into a caller's byte buffer. Every call on one instance uses the same
 * encoder or decoder object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DalvaTo.App.SharedProject.Wav
{
    public class SpeexCode
    {
        /// <summary>
        /// EncodeAudio sets this to the number of encoded bytes that its first chunk produced.
        /// </summary>
        private int framsize;
        private readonly NSpeex.SpeexDecoder _decoder;
        private readonly NSpeex.SpeexEncoder _encoder;

        public SpeexCode()
        {
            _encoder = new NSpeex.SpeexEncoder(NSpeex.BandMode.Wide);
            // Quality is set to 1 on Speex's 0 to 10 scale.
            _encoder.Quality = 1;
            // The decoder is built for the same wideband mode as the encoder, so output from
            // EncodeAudio can be decoded by this object.
            _decoder = new NSpeex.SpeexDecoder(NSpeex.BandMode.Wide, true);
        }

        /// <summary>  
        /// 编码pcm文件  
        /// </summary>  
        /// <param name="pcmData">pcm数据</param>  
        /// <returns>返回压缩后的数据</returns>  
        public byte[] EncodeAudio(byte[] pcmData)
        {
            int framsizeTemp = 0;
            int sizePatch = 3200; //每次压缩3200字节  
            byte[] encoder = new byte[0];
         
            // Only whole chunks are encoded. For 7000 bytes, 7000 / 3200 floors to 2, so bytes 0
            // to 6399 are encoded and the last 600 are left out.
            decimal nTimes = Math.Floor((decimal)pcmData.Length / sizePatch);
            for (int i = 0; i < nTimes; i++)
            {
                byte[] curPcmData = pcmData.Skip(i * sizePatch).Take(sizePatch).ToArray();
                // A 3200-byte chunk holds 1600 16-bit samples; shifting right by one halves the
                // byte count.
                int nShortOfOnePatch = curPcmData.Length >> 1;
                short[] curShortPcm = new short[nShortOfOnePatch];
                for (int int16Index = 0; int16Index < curPcmData.Length; int16Index += 2)
                {
                    // BitConverter reads each pair of bytes in the machine's byte order, so the
                    // PCM must already be in that order.
                    curShortPcm[int16Index >> 1] = BitConverter.ToInt16(curPcmData, int16Index);
                }//end for  

                // This trims the sample count to a whole number of encoder frames. With a frame
                // size of 300, for example, 1600 would drop to 1500, and the last 100 samples of
                // the chunk would not be encoded.
                nShortOfOnePatch -= nShortOfOnePatch % _encoder.FrameSize;
                // The output buffer is as large as the input chunk.
                byte[] encodedData = new byte[curPcmData.Length];
                // all is the count of encoded bytes that Encode wrote into encodedData.
                int all = _encoder.Encode(curShortPcm, 0, nShortOfOnePatch, encodedData, 0, encodedData.Length);
                // Only the first chunk's count is kept, so every later pass stores that same value
                // in framsize again.
                if (i == 0)
                    framsizeTemp = all;
                framsize = framsizeTemp;

                byte[] temp = null;
                // A chunk that yields no bytes adds nothing. Otherwise only the written part of
                // encodedData is appended.
                if (all != 0)
                {

                    temp = new byte[all];
                    Array.Copy(encodedData, 0, temp, 0, all);
                    // Concat followed by ToArray copies the whole result on every chunk, so the
                    // cost grows with the number of chunks.
                    encoder = encoder.Concat(temp).ToArray();
                }

            } //end for  
            return encoder;
        }

        public byte[] DecodeAudioQ(byte[] buffer, int offset, int count)
        {
            // A new jitter buffer is built on every call around the shared decoder, so nothing
            // held in one call's buffer carries over to the next.
            var encodedData = new NSpeex.SpeexJitterBuffer(_decoder);
            var max = 0;
            var c = 0;
            var data = new Queue<byte>();
            short[] pcm = { };
            // c counts bytes toward count and advances by two for each sample written.
            while (c < count)
            {
                if (data.Count != 0)
                {
                    buffer[c++] = data.Dequeue();
                    continue;
                }
                var frame = new short[_decoder.FrameSize];
                // Get fills frame with one frame of samples, taken through the jitter buffer.
                encodedData.Get(frame);
                for (int i = 0; i < frame.Length; i++)
                {
                    if (c < count)
                    {
                        var s = frame[i];
                        max = max > s ? max : s;
                        // Each sample is written as two bytes at offset + c, in the machine's byte
                        // order.
                        BitConverter.GetBytes(s).CopyTo(buffer, offset + c);
                        c += 2;
                    }
                    else
                    {
                        // Samples that arrive once c has reached count are not written into
                        // buffer; their bytes are queued in data instead.
                        var b = BitConverter.GetBytes(frame[i]);
                        data.Enqueue(b[0]);
                        data.Enqueue(b[1]);
                    }
                }
            }
            return Array.ConvertAll(pcm, d => (byte)d);
        }


        public byte[] DecodeAudio(byte[] iptddata)
        {
            byte[] result = new byte[0];
            // Encoded input is read in fixed 72-byte pieces.
            int framsizeTemp = 72;
            if (iptddata.Length != 0)
            {

                decimal nTimes = Math.Floor((decimal)iptddata.Length / framsizeTemp);
                // The loop runs one more time than there are whole pieces, so a shorter tail is
                // decoded as well. For 150 bytes this gives 2 whole pieces and passes 72, 72 and 6
                // bytes. For 144 bytes the extra pass receives an empty array.
                for (int i = 0; i < nTimes + 1; i++)
                {
                    byte[] curFrame = iptddata.Skip(i * framsizeTemp).Take(framsizeTemp).ToArray();
                    byte[] nodeData = Decode(curFrame);

                    // A piece whose decoding throws comes back null and is skipped, so no error
                    // reaches the caller and the result just lacks that piece's samples.
                    if (nodeData != null)
                    {
                        result = result.Concat(nodeData).ToArray();
                    }
                }
            }
            return result;

        }


        /// <summary>  
        /// 对数据进行解码  
        /// </summary>  
        /// <param name="encodedData">需要解码的数据</param>  
        /// <returns>返回解码后的数据</returns>  
        private byte[] Decode(byte[] encodedData)
        {
            try
            {
                byte[] temp = new byte[encodedData.Length * 320];
                // decode is sized from temp's length, which gives room for 320 samples per encoded
                // byte: a 72-byte piece gets 23040 slots.
                short[] decode = new short[temp.Length];
                // decLength is the number of samples that Decode reports it wrote into decode.
                int decLength = _decoder.Decode(encodedData, 0, encodedData.Length, decode, 0, false);

                byte[] data = null;
                try
                {
                    data = new byte[decLength * 2];
                    // Each sample becomes two bytes in the machine's byte order, so data is twice
                    // as long as decLength.
                    for (int index = 0, byteIndex = 0; index < decLength; index++, byteIndex += 2)
                    {
                        byte[] bTeam = BitConverter.GetBytes(decode[index]);
                        data[byteIndex] = bTeam[0];
                        data[byteIndex + 1] = bTeam[1];
                    }
                }
                catch (Exception e)
                {
                    return data;
                }
                return data;
            }
            catch (Exception e)
            {
                // Any exception from the decoder call ends in null, and DecodeAudio skips a null
                // piece.
                return null;
            }

        }
    }

}
