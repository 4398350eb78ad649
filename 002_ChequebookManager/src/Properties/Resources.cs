using System.Drawing;

namespace ChequebookManager.Properties
{
    // SHELL: to be written (owner fills in)
    internal static class Resources
    {
        internal static Bitmap chqH, chqV, first, next, last, acpayeeonly, NONNEGOT, ruler2xH, ruler2xV;
    }
}
