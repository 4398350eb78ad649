using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ChequebookManager.Controls;

namespace ChequebookManager
{
    /// <summary>
    /// Hidden control that a details form places on itself to track unsaved input. It listens to
    /// the value editors of its form (text boxes, numeric editors and font pickers, also inside
    /// panels); check boxes are left out, as the only one is the designer's grid switch.
    /// </summary>
    public class FormManager : Control
    {
        private bool isDirty = false;
        private bool isListening = false;

        /// <summary>
        /// True once any value editor of the form has changed since the last ResetDirty, whether
        /// the user or the code changed it.
        /// </summary>
        public bool GetDirtyStatus()
        {
            return isDirty;
        }

        /// <summary>
        /// The first call, made when the form clears or loads a record, also starts listening, so
        /// every control of the form exists by then.
        /// </summary>
        public void ResetDirty()
        {
            if (!isListening && FindForm() != null)
            {
                Listen(FindForm().Controls);
                isListening = true;
            }
            isDirty = false;
        }

        private void Listen(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is UltraNumericEditor)
                {
                    ((UltraNumericEditor)c).ValueChanged += new EventHandler(InputControl_Changed);
                }
                else if (c is TextBoxBase)
                {
                    c.TextChanged += new EventHandler(InputControl_Changed);
                }
                else if (c is FontSelectionControl)
                {
                    ((FontSelectionControl)c).SelectedFontChanged += new EventHandler(InputControl_Changed);
                }
                Listen(c.Controls);
            }
        }

        private void InputControl_Changed(object sender, EventArgs e)
        {
            isDirty = true;
        }
    }
}
