/*
 * Dual COM interface that LANTERIAClass implements and through which its image calls reach the
 * native control. A ComImport interface maps each member, in declaration order, to the next vtable
 * slot after IDispatch, so this order must match the native interface. Early-bound calls use those
 * slots, while late-bound calls use the DispIds, which rise in the same order. Each bool result is
 * a VARIANT_BOOL, and any failing HRESULT becomes an exception.
 */
namespace OCR
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FDual and FDispatchable let clients call either through the vtable or through IDispatch.
    /// FNonExtensible means the object's IDispatch exposes only these members.
    /// </summary>
    [ComImport, Guid("AE50C48E-6CEF-4816-A01C-8B22E65DCF1D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _LANTERIA
    {
        [DispId(0x6003000d)]
        void ReDraw();
        [DispId(0x60030010)]
        void ShowMachineCode();
        /// <summary>
        /// BStr marshaling copies the .NET string into a COM BSTR for the duration of the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030013)]
        bool LoadPictureFromFile([MarshalAs(UnmanagedType.BStr), In] string FileName);
        /// <summary>
        /// FileName carries no In/Out attributes, but ref alone marshals both ways, so the control
        /// can replace the caller's string.
        /// </summary>
        [DispId(0x60030014)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool SavePictureToFile([MarshalAs(UnmanagedType.BStr)] ref string FileName, [In, Out, Optional, DefaultParameterValue(0)] ref int FileFormat);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030015)]
        bool ChangeToGrayMode();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030016)]
        bool AutoLevel();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030017)]
        bool AutoContrast();
        [DispId(0x60030018)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool AutoColor();
        [DispId(0x60030019)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool Invert();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003001a)]
        bool Desaturate();
        [DispId(0x6003001b)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool Equalize();
        /// <summary>
        /// Both values go by value and default to 0, so the call never alters the caller's
        /// variables.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003001c)]
        bool AdjustBrightnessAndContrast([In, Optional, DefaultParameterValue(0)] int Brightness, [Optional, DefaultParameterValue(0), In] int Contrast);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003001d)]
        bool AdjustHLS([Optional, DefaultParameterValue(0), In] int Hue, [Optional, DefaultParameterValue(0), In] int Saturation, [Optional, DefaultParameterValue(0), In] int Lightness, [Optional, DefaultParameterValue(false), In] bool Colorize);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003001e)]
        bool EdgeSobel();
        [DispId(0x6003001f)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool BinaryzationBestThreshold();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030020)]
        bool BinaryzationByPTile([In, Optional, DefaultParameterValue(50)] int Tile);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030021)]
        bool BinaryzationClearIsolatePoint([In, Optional, DefaultParameterValue(100)] int BlackPoint, [In, Optional, DefaultParameterValue(0)] int WhitePoint);
        [DispId(0x60030022)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool BinaryzationGetOutLine();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030023)]
        bool BinaryzationErode([In, Optional, DefaultParameterValue(3)] int Radius);
        [DispId(0x60030024)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool BinaryzationExpand([In, Optional, DefaultParameterValue(3)] int Radius);
        /// <summary>
        /// There are no defaults here, so both ref arguments must always be given.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030025)]
        bool Rotate([In, Out] ref int Angle, [In, Out] ref int BackColor);
        /// <summary>
        /// Attribute order inside a bracket, such as [Optional, In, Out] versus [In, Optional,
        /// Out], does not matter; only the set of flags counts.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030026)]
        bool FourierTransform([Optional, In, Out] ref bool FillImag, [In, Optional, DefaultParameterValue(false), Out] ref bool InverseTransform, [In, Optional, DefaultParameterValue(0), Out] ref int BackColor, [In, Optional, DefaultParameterValue(0xffffff), Out] ref int ForeColor);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030027)]
        bool GaussianBlur([In, Optional, DefaultParameterValue(3), Out] ref int Radius);
        [DispId(0x60030028)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool Sharpen();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030029)]
        bool UnsharpMask([In, Out, Optional, DefaultParameterValue(10)] ref int Amount, [In, Out, Optional, DefaultParameterValue(5)] ref int Radius, [Out, In, Optional, DefaultParameterValue(20)] ref int Threshold);
        /// <summary>
        /// Writing [Out, In] marshals the same as [In, Out], so all six values may be written back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003002a)]
        bool GetPixelColor([In, Out] ref int x, [Out, In] ref int y, [In, Out] ref int R, [Out, In] ref int G, [Out, In] ref int b, [Out, In] ref int a);
    }
}
