/*
 * Lists the printers available to the app, with the system default printer first and then each
 * installed printer that is not already in the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace EleInvoicePrint
{
    class printHelper
    {
        /// <summary>
        /// Shared by every instance; a new PrintDocument's PrinterSettings starts on the system
        /// default printer, which DefaultPrinter reads.
        /// </summary>
        static PrintDocument fPrintDocument = new PrintDocument();
        public string DefaultPrinter {
            get {
                return fPrintDocument.PrinterSettings.PrinterName;
            }
        }
        /// <summary>
        /// The Contains check keeps the default printer from appearing a second time when
        /// InstalledPrinters enumerates it again.
        /// </summary>
        public List<string> GetLocalPrinter()
        {
            List<string> res = new List<string>();
            res.Add(DefaultPrinter);
            foreach (string curPrinter in PrinterSettings.InstalledPrinters)
            {
                if (!res.Contains(curPrinter))
                {
                    res.Add(curPrinter);
                }
            }
            return res;
        }
    }
}
