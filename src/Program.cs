using System;
using System.Globalization;
using System.Threading;

namespace serviceVehicle
{
    internal static class Program
    {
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
