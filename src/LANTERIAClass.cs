/*
 * Declares the ActiveX control coclass for image processing, along with a hidden helper for its
 * events. Calls on LANTERIAClass are extern, and the runtime routes them into the native control
 * through _LANTERIA. Each image method returns a VARIANT_BOOL that is marshaled to bool, while a
 * failing HRESULT surfaces as an exception rather than as false. __LANTERIA_SinkHelper implements
 * __LANTERIA, the interface this control names as its event source.
 */
namespace OCR
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FControl marks the type as a control. ComSourceInterfaces names OCR.__LANTERIA as the
    /// outgoing interface in a null-separated list that ends with two nulls, so any further source
    /// interface would go before that terminator.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FControl), Guid("064BB58D-B31B-4D5F-BA24-2D97702B9EF5"), ComSourceInterfaces("OCR.__LANTERIA\0\0")]
    public class LANTERIAClass : _LANTERIA, LANTERIA, __LANTERIA_Event
    {
        /// <summary>
        /// Every method here dispatches by DispId, so each id must match the id of the same member
        /// in _LANTERIA.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003001c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AdjustBrightnessAndContrast([In, Optional, DefaultParameterValue(0)] int Brightness, [In, Optional, DefaultParameterValue(0)] int Contrast);
        /// <summary>
        /// Every argument is optional and passed by value, so AdjustHLS() sends 0, 0, 0 and false
        /// and can never change the caller's variables.
        /// </summary>
        [DispId(0x6003001d)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AdjustHLS([In, Optional, DefaultParameterValue(0)] int Hue, [In, Optional, DefaultParameterValue(0)] int Saturation, [In, Optional, DefaultParameterValue(0)] int Lightness, [In, Optional, DefaultParameterValue(false)] bool Colorize);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030018)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AutoColor();
        [DispId(0x60030017)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AutoContrast();
        [DispId(0x60030016)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AutoLevel();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003001f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool BinaryzationBestThreshold();
        /// <summary>
        /// Omitting Tile sends 50, passed by value.
        /// </summary>
        [DispId(0x60030020)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool BinaryzationByPTile([In, Optional, DefaultParameterValue(50)] int Tile);
        /// <summary>
        /// With no arguments, the native side receives BlackPoint 100 and WhitePoint 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030021)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool BinaryzationClearIsolatePoint([In, Optional, DefaultParameterValue(100)] int BlackPoint, [In, Optional, DefaultParameterValue(0)] int WhitePoint);
        /// <summary>
        /// Radius defaults to 3 here and in BinaryzationExpand.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030023)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool BinaryzationErode([In, Optional, DefaultParameterValue(3)] int Radius);
        [DispId(0x60030024)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool BinaryzationExpand([In, Optional, DefaultParameterValue(3)] int Radius);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030022)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool BinaryzationGetOutLine();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030015)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ChangeToGrayMode();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003001a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Desaturate();
        [DispId(0x6003001e)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool EdgeSobel();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003001b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Equalize();
        /// <summary>
        /// All four parameters are ref and In/Out, so the native side may write back into the
        /// caller's variables. FillImag declares no default, unlike InverseTransform (false),
        /// BackColor (0) and ForeColor (0xffffff).
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030026)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FourierTransform([In, Out, Optional] ref bool FillImag, [In, Out, Optional, DefaultParameterValue(false)] ref bool InverseTransform, [In, Out, Optional, DefaultParameterValue(0)] ref int BackColor, [In, Out, Optional, DefaultParameterValue(0xffffff)] ref int ForeColor);
        /// <summary>
        /// Radius is a ref parameter with default 3. C# lets COM callers omit ref arguments, so
        /// GaussianBlur() passes a temporary holding 3.
        /// </summary>
        [DispId(0x60030027)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GaussianBlur([In, Out, Optional, DefaultParameterValue(3)] ref int Radius);
        /// <summary>
        /// All six arguments are required ref In/Out parameters, so any of x, y, R, G, b and a may
        /// be rewritten by the control; read them after the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003002a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetPixelColor([In, Out] ref int x, [In, Out] ref int y, [In, Out] ref int R, [In, Out] ref int G, [In, Out] ref int b, [In, Out] ref int a);
        [DispId(0x60030019)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Invert();
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030013)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool LoadPictureFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// This returns nothing, so only an exception from a failing HRESULT signals a problem.
        /// </summary>
        [DispId(0x6003000d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReDraw();
        /// <summary>
        /// Neither ref argument has a default, so callers must supply both variables and may find
        /// them changed after the call.
        /// </summary>
        [DispId(0x60030025)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Rotate([In, Out] ref int Angle, [In, Out] ref int BackColor);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030028)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Sharpen();
        /// <summary>
        /// The control may rewrite FileName because it is passed by ref. FileFormat defaults to 0,
        /// and what that value selects is defined by the control.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030014)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SavePictureToFile([MarshalAs(UnmanagedType.BStr)] ref string FileName, [In, Out, Optional, DefaultParameterValue(0)] ref int FileFormat);
        [DispId(0x60030010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowMachineCode();
        /// <summary>
        /// Omitting all three arguments sends Amount 10, Radius 5 and Threshold 20, each by ref so
        /// the control may change them.
        /// </summary>
        [DispId(0x60030029)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool UnsharpMask([In, Out, Optional, DefaultParameterValue(10)] ref int Amount, [In, Out, Optional, DefaultParameterValue(5)] ref int Radius, [In, Out, Optional, DefaultParameterValue(20)] ref int Threshold);
    }

    /// <summary>
    /// Hidden from type library browsers. ClassInterfaceType.None produces no class interface, so
    /// COM sees only __LANTERIA.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __LANTERIA_SinkHelper : __LANTERIA
    {
        /// <summary>
        /// This starts at 0 and no shown code changes it; since it is public, any holder of the
        /// helper can read or set it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink helper.
        /// </summary>
        internal __LANTERIA_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
