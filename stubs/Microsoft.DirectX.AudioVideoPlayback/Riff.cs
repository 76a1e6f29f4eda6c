// Stand-in for Managed DirectX's AudioVideoPlayback: reads the RIFF chunks that give a WAVE or AVI
// file's length, so that Audio and Video can open the files that they would render.
using System;
using System.IO;
using System.Text;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    internal static class Riff
    {
        /// <summary>
        /// Reads a whole RIFF file of the given form type ("WAVE", "AVI "); anything else throws, as
        /// the real library does for a file that it cannot render.
        /// </summary>
        internal static byte[] Read(string fileName, string formType)
        {
            byte[] data = File.ReadAllBytes(fileName);
            if (data.Length < 12 || Id(data, 0) != "RIFF" || Id(data, 8) != formType)
                throw new InvalidDataException(fileName + " is not a RIFF " + formType + " file.");
            return data;
        }

        /// <summary>
        /// Returns the offset of the data of the first chunk with the given id, looking inside LIST
        /// chunks too.
        /// </summary>
        internal static int Find(byte[] data, string id)
        {
            int offset = Find(data, id, 12, data.Length);
            if (offset < 0)
                throw new InvalidDataException("No " + id + " chunk.");
            return offset;
        }

        static int Find(byte[] data, string id, int start, int end)
        {
            for (int i = start; i + 8 <= end; )
            {
                int size = BitConverter.ToInt32(data, i + 4);
                if (size < 0 || i + 8 + size > data.Length)
                    break;
                if (Id(data, i) == id)
                    return i + 8;
                if (Id(data, i) == "LIST")
                {
                    int inner = Find(data, id, i + 12, i + 8 + size);
                    if (inner >= 0)
                        return inner;
                }
                // Chunks are padded to an even size.
                i += 8 + size + (size & 1);
            }
            return -1;
        }

        static string Id(byte[] data, int offset)
        {
            return Encoding.ASCII.GetString(data, offset, 4);
        }
    }
}
