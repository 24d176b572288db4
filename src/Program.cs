using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace serviceVehicle
{
    internal static class Program
    {
        /// <summary>
        /// The program's start: the culture, the settings, the PIN of the fiscal processor
        /// (sendPIN ends the program when it is refused), then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            postaviKulturu();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            variable myVar = new variable();
            myVar.getDBParam();
            myVar.sendPIN();
            Application.Run(new startUp());
        }

        /// <summary>
        /// The culture the code reads and writes with: dates dd.MM.yyyy, '.' as the decimal separator.
        /// </summary>
        public static void postaviKulturu()
        {
            CultureInfo kultura = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            kultura.DateTimeFormat.ShortDatePattern = "dd.MM.yyyy";
            kultura.DateTimeFormat.DateSeparator = ".";
            kultura.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            CultureInfo.DefaultThreadCurrentCulture = kultura;
            CultureInfo.DefaultThreadCurrentUICulture = kultura;
            Thread.CurrentThread.CurrentCulture = kultura;
            Thread.CurrentThread.CurrentUICulture = kultura;
        }
    }
}
