using System;
using System.Drawing;
using System.Windows.Forms;

namespace ChequebookManager.Controls
{
    // SHELL: to be written (owner fills in)
    public class FontSelectionControl : UserControl
    {
        public string SampleText;
        public Font SelectedFont;
        public event EventHandler SelectedFontChanged;
    }
}
