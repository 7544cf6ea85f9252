/*
 * Declares the icon kinds and button combinations that a styled message box can be set to show.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ModernUI
{
    public enum ModernMessageBoxIcon
    {
        /// <summary>
        /// Being the first member, None is the value of an uninitialized icon field.
        /// </summary>
        None,
        Information,
        Warning,
        Error,
        Question,
        Success
    }

    public enum ModernMessageBoxButtons
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }
}
