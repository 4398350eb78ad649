using System.Windows.Forms;

namespace ChequebookManager
{
    // SHELL: to be written (owner fills in)
    public class DesignObjectSettingForm : Form
    {
        public PrintObject DesignObject;
        public bool ShowFont = true;
    }
}
