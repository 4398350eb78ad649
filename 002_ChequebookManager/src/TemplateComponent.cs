namespace ChequebookManager
{
    /// <summary>
    /// The layout of a cheque shared by the print forms and the template designer. Every field is
    /// in millimetres from the top left of the cheque. A new one holds a default layout that fits
    /// the 159 x 75 mm design surface.
    /// </summary>
    public class TemplateComponent
    {
        public PrintObject Date = new PrintObject(120, 8, 35, 7);
        public PrintObject Payee = new PrintObject(15, 20, 120, 7);
        public PrintObject AmountInWordsLine1 = new PrintObject(25, 29, 110, 7);
        public PrintObject AmountInWordsLine2 = new PrintObject(5, 37, 100, 7);
        public PrintObject Amount = new PrintObject(115, 38, 40, 8);
        public PrintObject Stamp = new PrintObject(5, 2, 38, 8);
        public PrintObject Stamp2 = new PrintObject(48, 2, 38, 8);

        /// <summary>
        /// The field being edited on the design surface, or null.
        /// </summary>
        public PrintObject SelectedObject;

        public int TopMargin, LeftMargin;
    }
}
