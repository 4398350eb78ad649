namespace ChequebookManager
{
    // SHELL: to be written (owner fills in)
    public class TemplateComponent
    {
        public PrintObject Date, Payee, Amount, AmountInWordsLine1, AmountInWordsLine2, Stamp, Stamp2, SelectedObject;
        public int TopMargin, LeftMargin;
    }
}
