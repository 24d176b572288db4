using System;
using System.Drawing.Printing;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using PdfSharpCore.Utils;
using SixLabors.ImageSharp.PixelFormats;

namespace serviceVehicle
{
    partial class variable
    {
        public static string MessageTitle = "Service 2024";

        static variable()
        {
            // MigraDocCore loads the images of AddImage through this source.
            if (ImageSource.ImageSourceImpl == null)
                ImageSource.ImageSourceImpl = new ImageSharpImageSource<Rgba32>();
        }

        /// <summary>
        /// The daily fiscal report: the periodic report for today.
        /// </summary>
        private void printDnevniIzvestaj(object sender, PrintPageEventArgs ev)
        {
            _odDatuma = DateTime.Now.ToString("yyyyMMdd");
            _doDatuma = _odDatuma;
            printPeriodicniIzvestaj(sender, ev);
            _odDatuma = "";
            _doDatuma = "";
        }
    }
}
