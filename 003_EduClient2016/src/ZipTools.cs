/*
 * Compresses strings and byte arrays with GZip and restores them, using UTF-8 for text. String
 * calls go through ZipBytes or UnZipBytes, and UnZipBytes wraps the array in a MemoryStream for
 * UnStream, which does the actual decompression. The file helpers store a byte array in reverse
 * order and reverse it again when reading, so SaveZipFile and ReadZipFile must be used as a pair.
 * The bytes returned by ReadZipFile can then be passed to UnZipBytes or StringZipBytes.
 */
using EduClient2016;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;


namespace EduClient2016
{
    public static class ZipTools
    {
        #region 压缩
        /// <summary>
        /// 压缩字符串
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] ZipString(string s)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            // Text is encoded as UTF-8 before compression, so StringZipBytes must decode with the
            // same encoding.
            return ZipBytes(utf8.GetBytes(s));

        }
        /// <summary>
        /// 压缩字节包
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static byte[] ZipBytes(byte[] bytes)
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so the MemoryStream stays readable after the GZipStream is closed.
            GZipStream stream = new
            GZipStream(ms, CompressionMode.Compress, true);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
            // Closing the GZipStream writes the remaining compressed data and the GZip footer, so
            // ms only holds a complete archive after this call.
            stream.Close();
            ms.Position = 0;
            byte[] ret = new byte[ms.Length];
            ms.Read(ret, 0, (int)ms.Length);
            return ret;
        }
        #endregion

        #region 解压缩
        /// <summary>
        /// 获取解压缩的数据包
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] UnStream(Stream stream)
        {
            // Rewinds before decompressing, so the stream must support seeking, and decompression
            // always starts from its beginning.
            stream.Position = 0;
            GZipStream unStream = new GZipStream(stream, CompressionMode.Decompress);
            List<byte> list = new List<byte>();
            while (true)
            {
                // Reads one byte at a time until ReadByte returns -1 at the end of the
                // decompressed data.
                int r = unStream.ReadByte();
                if (r == -1)
                {
                    break;
                }
                list.Add((byte)r);
            }
            byte[] bytes = new byte[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                bytes[i] = list[i];
            }
            return bytes;
        }
        /// <summary>
        /// 获取解压缩的数据包
        /// </summary>
        /// <param name="zipBytes"></param>
        /// <returns></returns>
        public static byte[] UnZipBytes(byte[] zipBytes)
        {
            Stream bufferStream = new MemoryStream(zipBytes);
            return UnStream(bufferStream);
        }
        /// <summary>
        /// 获取解压缩字符串
        /// </summary>
        /// <param name="zipBytes"></param>
        /// <returns></returns>
        public static string StringZipBytes(byte[] zipBytes)
        {
            byte[] bytes = UnZipBytes(zipBytes);
            UTF8Encoding utf8 = new UTF8Encoding();
            return utf8.GetString(bytes);
        }

        #endregion


        #region 文件解压
        /// <summary>
        /// 保存压缩后数据包到文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="zipBytes"></param>
        /// <returns></returns>
        public static bool SaveZipFile(string filePath, byte[] zipBytes)
        {
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                // Bytes are written in reverse order, for example {1,2,3} is stored as {3,2,1};
                // the method returns true whenever no exception is thrown.
                fs.Write(zipBytes.Reverse().ToArray(), 0, zipBytes.Length);
                fs.Flush();
                fs.Close();
            }
            return true;
        }

        /// <summary>
        /// 读取压缩文件数据包反向解压-相反的顺序操作此方法
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static byte[] ReadZipFile(string filePath)
        {
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, (int)fs.Length);
                // Reversing again undoes SaveZipFile, turning stored {3,2,1} back into {1,2,3}.
                return bytes.Reverse().ToArray();
            }
        }
        #endregion
    }
}
