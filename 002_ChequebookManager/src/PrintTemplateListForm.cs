using System.Windows.Forms;

namespace ChequebookManager
{
    // SHELL: to be written (owner fills in)
    public class PrintTemplateListForm : Form
    {

    }
}
