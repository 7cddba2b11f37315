/*
 * Runs the component's jobs once on the picture named by args[0] and prints each result. The
 * control loads, samples, levels, blurs and binarizes that picture and saves it to args[1]. Blob
 * analysis, model finding and text reading then act on the same current picture, so the order of
 * the calls matters.
 */
namespace OCR.Example
{
    using System;
    using OCR.Server;

    /// <summary>
    /// Uses Interop.OCR as a caller would on the picture named by the first argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Registration.Register();
            var control = new LANTERIAClass();
            int x = 0, y = 0, r = 0, g = 0, b = 0, a = 0, radius = 1, format = 2;
            // args[1] is read before anything is loaded, so a run with fewer than two arguments
            // stops here with an exception.
            string file = args[1];
            Console.WriteLine("LoadPictureFromFile: " + control.LoadPictureFromFile(args[0]));
            // With x and y both 0 this samples the top-left pixel; r, g, b and a are filled only
            // through the ref arguments.
            Console.WriteLine("GetPixelColor: " + control.GetPixelColor(ref x, ref y, ref r, ref g, ref b, ref a) + $" R={r} G={g} B={b} A={a}");
            Console.WriteLine("AutoLevel: " + control.AutoLevel());
            Console.WriteLine("GaussianBlur: " + control.GaussianBlur(ref radius));
            Console.WriteLine("BinaryzationBestThreshold: " + control.BinaryzationBestThreshold());
            Console.WriteLine("SavePictureToFile: " + control.SavePictureToFile(ref file, ref format));
            Console.WriteLine("BlobAnalysis: " + new Cls_BlobAnalyseClass().BlobAnalysis());
            var finder = new Cls_FindModelClass();
            // Train learns from the current picture, so FindModel then searches the same picture
            // it learned from.
            finder.Train();
            Console.WriteLine("FindModel: " + finder.FindModel());
            var reader = new Cls_OCRClass();
            reader.ShowTrainDialog();
            Console.WriteLine("DoOCR: " + reader.DoOCR());
        }
    }
}
