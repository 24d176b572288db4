using System;
using ComponentFactory.Krypton.Toolkit;

namespace serviceVehicle
{
    /// <summary>Izveštaji › Fiskalne kase › Periodični izveštaj: the fiscal periodic report of a period, on the receipt printer.</summary>
    public partial class periodicni : KryptonForm
    {
        private variable myVar = new variable();

        public periodicni()
        {
            InitializeComponent();
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            // dnevni_periodicni compares racuni_view._datum, text yyyyMMdd, with both dates.
            myVar.dnevni_periodicni(_odDatuma.Value.ToString("yyyyMMdd"), _doDatuma.Value.ToString("yyyyMMdd"));
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
