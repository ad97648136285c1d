/*
 * Holds a caption and a visibility flag; the parameterless constructor leaves Caption null.
 */
using System.Resources;
using System.Windows.Forms;
using System.Management;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Win32;


namespace ResultModel
{
    public class ResultHolder
    {
        public string Caption;
        /// <summary>
        /// False after either constructor.
        /// </summary>
        public bool IsVisible;

        public ResultHolder()
        {
        }

        public ResultHolder(string caption)
        {
            Caption = caption;
        }
    }
}
