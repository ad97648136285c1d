/*
 * Holds a label and a ready flag; neither constructor sets IsReady, so it starts false.
 */
using System.Resources;
using System.Windows.Forms;
using System.Management;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Win32;


namespace StatusModel
{
    public class StatusFlags
    {
        public string Label;
        public bool IsReady;

        public StatusFlags()
        {
        }

        /// <summary>
        /// Stores the label as given, null included.
        /// </summary>
        public StatusFlags(string label)
        {
            Label = label;
        }
    }
}
