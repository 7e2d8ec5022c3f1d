// Stand-in for Acrobat Reader's ActiveX control (AxAcroPDFLib.AxAcroPDF): there is no COM here,
// so it is a plain control that shows which file it was given.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Label, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public string src
        {
            get { return Text; }
            set { Text = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
