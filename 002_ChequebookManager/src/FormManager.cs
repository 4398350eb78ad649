using System.Windows.Forms;

namespace ChequebookManager
{
    // SHELL: to be written (owner fills in)
    public class FormManager : Control
    {
        public bool GetDirtyStatus() { return false; }
        public void ResetDirty() { }
    }
}
