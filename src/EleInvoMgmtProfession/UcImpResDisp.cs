/*
 * Shows a confirm button and a fixed label. The class only builds its designer layout, and no
 * click handler is attached.
 */
using System.Windows.Forms;
using Com.Vars;
using Spire.Pdf;
using Com.XmlOp;
using MyCtrls;

namespace EleInvoMgmtProfession
{
    public partial class UcImpResDisp : UserControl
    {
        public UcImpResDisp()
        {
            InitializeComponent();
        }
    }
}
