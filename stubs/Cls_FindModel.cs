// Stand-in for the OCR component, which runs only on Windows: its model search.
namespace OCR.Server
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Trains a model on the current picture and counts the places where it lies on a later one.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class Cls_FindModel : _Cls_FindModel
    {
        private Bitmap model;

        public int FindModel() => model == null ? 0 : LANTERIA.Points(Math.Max(LANTERIA.Picture.Width - model.Width + 1, 0), Math.Max(LANTERIA.Picture.Height - model.Height + 1, 0)).Count(at => LANTERIA.Points(model.Width, model.Height).All(p => Math.Abs(LANTERIA.Gray(LANTERIA.Picture.GetPixel(at.X + p.X, at.Y + p.Y)) - LANTERIA.Gray(model.GetPixel(p.X, p.Y))) <= 32));

        public void Train() => model = LANTERIA.Picture;
    }
}
