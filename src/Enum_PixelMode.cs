/*
 * Two pixel modes whose integer values, 0 and 1, cross COM unchanged.
 */
namespace OCR
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("8B4CA501-602B-41F2-BB8D-8A8B5455EF17")]
    public enum Enum_PixelMode
    {
        BlackPixel = 0,
        WhitePixel = 1
    }
}
