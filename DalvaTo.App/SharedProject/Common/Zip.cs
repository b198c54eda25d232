/*
 * Converts data to and from compressed form. One pair of methods uses GZip on raw byte arrays, and
 * another pair uses BZip2 on text, carrying the compressed bytes as a Base64 string. Each method
 * builds its streams in memory and returns a new result, and nothing is kept between calls.
 * GZipDecompress undoes GZipCompress, and Bzip2Decompress undoes Bzip2Compress, so
 * Bzip2Decompress(Bzip2Compress(s)) gives back s.
 */
using System;
using System.Text;
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;
using System.IO.Compression;

namespace DalvaTo.App.SharedProject.Common
{
    public static class Zip
    {
        /// <summary>
        /// 压缩字节数组
        /// </summary>
        /// <param name="sourceByte">源字节数组</param>
        /// <returns>压缩后的字节数组</returns>
        public static byte[] GZipCompress(byte[] sourceByte)
        {
            using (MemoryStream targetMStream = new MemoryStream())
            {
                // The GZipStream must be disposed before ToArray is called so that its buffered
                // data and the gzip trailer reach targetMStream. Disposing it also closes
                // targetMStream, but MemoryStream.ToArray still works on a closed stream.
                using (GZipStream compressionGZipStream = new GZipStream(targetMStream, CompressionMode.Compress))
                {
                    compressionGZipStream.Write(sourceByte, 0, sourceByte.Length);
                }
                return targetMStream.ToArray();
            }
        }

        /// <summary>
        /// 解压字节数组
        /// </summary>
        /// <param name="sourceByte">待解压的字节数组</param>
        /// <returns>解压后的字节数组</returns>
        public static byte[] GZipDecompress(byte[] sourceByte)
        {
            using (MemoryStream sourceMStream = new MemoryStream(sourceByte))
            using (GZipStream decompressionGZipStream =
                new GZipStream(sourceMStream, CompressionMode.Decompress))
            {
                // Output is read in 4096-byte pieces until Read returns 0. For 10000 bytes of
                // output, Read might return 4096, then 4096, then 1808, then 0. Read may also
                // return fewer bytes than asked, so only readCount bytes are written each time.
                byte[] middleByte = new byte[4096]; //创建缓冲区
                using (MemoryStream targetMStream = new MemoryStream()) //创建输出流
                {
                    int readCount;
                    do
                    {
                        readCount = decompressionGZipStream.Read(middleByte, 0, middleByte.Length);
                        if (readCount > 0) targetMStream.Write(middleByte, 0, readCount);
                    } while (readCount > 0);
                    return targetMStream.ToArray();
                }
            }
        }

        public static string Bzip2Compress(string input)
        {
            string output = string.Empty;
            // The text is encoded as UTF-8 before compression, which is why Bzip2Decompress reads
            // the result back with UTF-8. A null input throws from GetBytes.
            byte[] temp = Encoding.UTF8.GetBytes(input);

            using (MemoryStream compressStream = new MemoryStream())
            {
                using (BZip2OutputStream zipOutStream = new BZip2OutputStream(compressStream))
                {
                    zipOutStream.Write(temp, 0, temp.Length);
                    // Closing the BZip2 stream before ToArray flushes the last compressed block
                    // into compressStream. Without it, the Base64 output would be incomplete.
                    zipOutStream.Close();
                }
                output = Convert.ToBase64String(compressStream.ToArray());
            }
            return output;
        }

        /// <summary>
        /// 使用BZip2文本解压
        /// </summary>
        /// <param name="input">经过压缩的文本</param>
        /// <returns>返回解压的文本</returns>
        public static string Bzip2Decompress(string input)
        {
            string output = string.Empty;
            // Input that is not valid Base64 throws a FormatException here, before any
            // decompression starts.
            using (Stream compressedStream = new MemoryStream(Convert.FromBase64String(input)))
            {
                using (StreamReader decompressStream = new StreamReader(new BZip2InputStream(compressedStream), Encoding.UTF8))
                {
                    output = decompressStream.ReadToEnd();

                }
            }
            return output;
        }
    }
}
