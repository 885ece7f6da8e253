/*
 * Converts the image named by the first argument into a C array of 16-bit RGB565 values and writes
 * it as text to a file with the same path and a .txt extension.
 */
using System;
using System.Drawing;
using System.IO;

namespace ImageToCode
{
    class Program
    {
        static void Main(string[] args)
        {
            Bitmap image = new Bitmap(Image.FromFile(args[0]));
            string str = "const uint16_t picture[" + image.Height.ToString() + "][" + image.Width.ToString() + "] = { " + Environment.NewLine;
            for (int j = 0; j < image.Height; j++)
            {
                str += "{ ";
                for (int i = 0; i < image.Width; i++)
                {
                    // Reading row Height-1-j makes array row 0 the bottom image row.
                    Color pixel = image.GetPixel(i, image.Height - 1 - j);

                    int value = pixel.ToArgb();
                    
                    // ToArgb packs 0xAARRGGBB, so this keeps the top five red bits; red 255
                    // becomes 31.
                    uint red = (((uint)(value >> (16 + 3))) & 0x1F); // Floor(value / 8) 
                    uint green = (((uint)(value >> (8 + 2))) & 0x3F); // Floor(value / 4)
                    uint blue = (((uint)(value >> (0 + 3))) & 0x1F);// Floor(value / 8)

                    // Red fills bits 15-11, green 10-5, blue 4-0; white gives 0xFFFF.
                    ushort newPixel = (ushort)((red << 11) | (green << 5) | (blue));

                    str += "0x" + newPixel.ToString("X4");

                    str += ((i == image.Width - 1) ? "" : ", ");
                    
                }
                str += " }" + ((j == image.Height - 1) ? "" : ",") + Environment.NewLine; 
            }
            str += " };";

            StreamWriter writer = new StreamWriter(Path.ChangeExtension(args[0], "txt"));
            writer.Write(str);
            writer.Close();
        }
    }
}
