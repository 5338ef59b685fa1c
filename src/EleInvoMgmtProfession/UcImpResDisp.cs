/*
 * Shows a confirm button and a fixed label. The class only builds its designer layout, and no
 * click handler is attached.
 */
using System.Windows.Forms;
using Com.Helpers;
using Com.Log;
using Com.Vars;
using DataGridViewAutoFilter;
using Spire.Pdf;
using Com.XmlOp;
using EleInvoMgmtProfession.Controls;
using Com.Encrypt;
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
