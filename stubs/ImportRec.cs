// Stand-in for the import of the device's native barcode recogniser, which can't be had here:
// ZXing.Net does the decoding.
using System;
using System.Runtime.InteropServices;
using ZXing;

namespace E_Pass_Client
{
    public class ImportRec
    {
        // Like the native library's static result: one buffer, allocated once, with room for a
        // length byte and up to 255 characters for each of the two codes.
        private static IntPtr result = Marshal.AllocHGlobal(2 * 256);

        // data holds bottom-up BGR rows, each padded to a multiple of 4 bytes. The result is a
        // length byte and the ASCII text of a Code 128, then the same for an EAN-13; length 0
        // where none was found.
        public static IntPtr decode(byte[] data, int width, int height)
        {
            int stride = data.Length / height;
            byte[] pixels = new byte[width * 3 * height];
            for(int y = 0; y < height; y++)
            {
                Buffer.BlockCopy(data, (height - 1 - y) * stride, pixels, y * width * 3, width * 3);
            }
            LuminanceSource source = new RGBLuminanceSource(pixels, width, height, RGBLuminanceSource.BitmapFormat.BGR24);
            int offset = put(0, find(source, BarcodeFormat.CODE_128));
            put(offset, find(source, BarcodeFormat.EAN_13));
            return result;
        }

        private static string find(LuminanceSource source, BarcodeFormat format)
        {
            BarcodeReaderGeneric reader = new BarcodeReaderGeneric();
            reader.Options.PossibleFormats = new BarcodeFormat[] { format };
            reader.Options.TryHarder = true;
            Result found = reader.Decode(source);
            return (found == null) ? "" : found.Text;
        }

        // Writes the length byte and the text at offset, and returns the offset after them.
        private static int put(int offset, string text)
        {
            byte[] ascii = System.Text.Encoding.ASCII.GetBytes(text);
            int length = Math.Min(ascii.Length, 255);
            Marshal.WriteByte(result, offset, (byte)length);
            Marshal.Copy(ascii, 0, result + offset + 1, length);
            return offset + 1 + length;
        }
    }
}
