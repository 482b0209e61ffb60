/*
 * Converts whole files between raw and LZMA-packed form with SharpCompress's LzmaStream; both
 * methods overwrite any existing output file.
 */
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

// LZMA files as the replay server keeps them: 5 bytes of coder properties, the unpacked length (8 bytes), the packed data.
public class CompressAndDecompress
{
    public static void CompressFileLZMA(string inFile, string outFile)
    {
        using (FileStream input = new FileStream(inFile, FileMode.Open))
        using (FileStream output = new FileStream(outFile, FileMode.Create))
        {
            LzmaStream coder = new LzmaStream(new LzmaEncoderProperties(), false, output);
            output.Write(coder.Properties, 0, 5);
            // BitConverter follows the machine's byte order, so the length bytes match
            // BitConverter.IsLittleEndian of the writing machine.
            output.Write(BitConverter.GetBytes(input.Length), 0, 8);
            input.CopyTo(coder);
            // Closing the coder finishes the packed stream; without it the packed data would be
            // incomplete.
            coder.Close();
        }
    }

    public static void DecompressFileLZMA(string inFile, string outFile)
    {
        using (FileStream input = new FileStream(inFile, FileMode.Open))
        using (FileStream output = new FileStream(outFile, FileMode.Create))
        {
            byte[] properties = new byte[5];
            // ReadExactly throws EndOfStreamException if the file is shorter than the 13 header
            // bytes.
            input.ReadExactly(properties, 0, 5);
            byte[] fileLength = new byte[8];
            input.ReadExactly(fileLength, 0, 8);
            // The packed size is the file length minus the 13 header bytes, and the stored
            // unpacked length tells the decoder where to stop.
            new LzmaStream(properties, input, input.Length - 13, BitConverter.ToInt64(fileLength, 0)).CopyTo(output);
        }
    }
}
