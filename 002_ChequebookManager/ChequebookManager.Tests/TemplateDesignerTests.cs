/*
 * Drives the template designer, the template list and the two editing dialogs through their
 * controls, as a user would, and checks what each writes to the database or hands back to its
 * caller. Each test sets values on named controls found with Find and clicks buttons with
 * PerformClick. Presses on the design surface go through Control.OnMouseDown by reflection. The
 * printing test reads the rendered page from a PreviewPrintController and compares the lowest dark
 * pixel before and after clicking button2.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace ChequebookManager.Tests
{
    /// <summary>
    /// The template designer as a user drives it, on a fresh copy of the shipped dbschem.mdb.
    /// Forms are shown modeless and left clean, so no prompt blocks a test.
    /// </summary>
    [Collection("Database")]
    public class TemplateDesignerTests : FreshDatabaseTest
    {
        /// <summary>
        /// The details form every test starts from; because it is shown, it is in
        /// Application.OpenForms and is disposed by the base class.
        /// </summary>
        private PrintTemplateDetailsForm form;

        /// <summary>
        /// The base constructor has already copied the database and set DBPath, so the form is
        /// built against the fresh file.
        /// </summary>
        public TemplateDesignerTests()
        {
            form = new PrintTemplateDetailsForm();
            form.Show();
        }

        /// <summary>
        /// A left-button press on the design surface, at a point in unscaled pixels.
        /// </summary>
        private static void Press(Control design, Point point)
        {
            // OnMouseDown is protected, so it is called through reflection; the event carries one
            // left click at the given point and a wheel delta of 0.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(design, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }

        /// <summary>
        /// Integer division rounds down: a rectangle at (10, 20) sized 30 by 7 gives (25, 23).
        /// </summary>
        private static Point Centre(PrintObject field)
        {
            Rectangle r = field.PixelRectangle;
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        [Fact]
        public void EditorsMakeTheFormDirtyUntilItIsCleared()
        {
            FormManager formManager = Find<FormManager>(form, "formManager");
            Assert.False(formManager.GetDirtyStatus());

            Find<TextBox>(form, "textBoxName").Text = "Bank";
            Assert.True(formManager.GetDirtyStatus());

            Find<Button>(form, "buttonNew").PerformClick();
            Assert.False(formManager.GetDirtyStatus());

            Find<UltraNumericEditor>(form, "textBoxTopMargin").Value = 4;
            Assert.True(formManager.GetDirtyStatus());
            // Clearing once more leaves the form clean when the test ends and the form is
            // disposed.
            Find<Button>(form, "buttonNew").PerformClick();
        }

        [Fact]
        public void SavedTemplateLoadsBackThroughLoadData()
        {
            // A fresh TemplateComponent supplies the default positions, so the centre of
            // layout.Date is where the form's date field sits before anything moves.
            TemplateComponent layout = new TemplateComponent();
            PictureBox design = Find<PictureBox>(form, "pictureBoxDesign");
            Find<TextBox>(form, "textBoxName").Text = "Bank";
            Find<UltraNumericEditor>(form, "textBoxLeftMargin").Value = 3;
            Press(design, Centre(layout.Date));
            // The press selected the date field, so this editor sets its Left.
            Find<UltraNumericEditor>(form, "textBoxLeft").Value = 40;
            Find<Button>(form, "buttonSave").PerformClick();

            DataRow row = DatabaseHelper.GetTemplateByID("Bank").Tables[0].Rows[0];
            Assert.Equal(40, Convert.ToInt32(row["DateLeft"]));
            Assert.Equal(layout.Payee.Top, Convert.ToInt32(row["PayeeTop"]));
            Assert.Equal(3, Convert.ToInt32(row["LeftMargin"]));
            // Saving clears the editors, so LoadData below has to put every value back.
            Assert.Equal("", Find<TextBox>(form, "textBoxName").Text);
            Assert.Equal(0, Find<UltraNumericEditor>(form, "textBoxLeftMargin").Value);

            form.LoadData("Bank");
            Assert.Equal("Bank", Find<TextBox>(form, "textBoxName").Text);
            Assert.True(Find<Button>(form, "buttonDelete").Enabled);
            Assert.Equal(3, Find<UltraNumericEditor>(form, "textBoxLeftMargin").Value);
            // The field now sits at Left 40, so the press point is moved to match.
            layout.Date.Left = 40;
            Press(design, Centre(layout.Date));
            Assert.Equal(40, Find<UltraNumericEditor>(form, "textBoxLeft").Value);
        }

        [Fact]
        public void AlignmentSheetIsPrintedAtFullSizeWhateverTheZoom()
        {
            // Waits for the stub printer script to finish before printing.
            StartPrinter();
            Bitmap black = new Bitmap(400, 100);
            Graphics.FromImage(black).Clear(Color.Black);
            Find<PictureBox>(form, "pictureBoxACPayee").Image = black;
            PrintDocument document = (PrintDocument)typeof(PrintTemplateDetailsForm).GetField("printDocument1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Prints one page into memory and scans it from the bottom, so the result is the
            // lowest dark pixel on the page.
            Func<Point> lowestDark = () =>
            {
                PreviewPrintController preview = new PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                return FirstDark((Bitmap)preview.GetPreviewPageInfo()[0].Image, true);
            };
            Point plain = lowestDark();
            Find<Button>(form, "button2").PerformClick();
            Assert.Equal(plain, lowestDark());
        }

        [Fact]
        public void TemplateListOpensTheChosenTemplate()
        {
            Find<TextBox>(form, "textBoxName").Text = "Bank";
            Find<Button>(form, "buttonSave").PerformClick();

            PrintTemplateListForm list = new PrintTemplateListForm();
            list.Show();
            ReportGrid grid = Find<ReportGrid>(list, "reportGridTemplates");
            // The database is fresh, so the template saved above is the only row.
            Assert.Equal(1, grid.Rows.Count);
            grid.ActiveRow = grid.Rows[0];
            Find<Button>(list, "buttonOpen").PerformClick();

            // buttonOpen shows a new details form, which is the last one in OpenForms.
            PrintTemplateDetailsForm opened = (PrintTemplateDetailsForm)Application.OpenForms[Application.OpenForms.Count - 1];
            Assert.NotSame(form, opened);
            Assert.Equal("Bank", Find<TextBox>(opened, "textBoxName").Text);
        }

        [Fact]
        public void WizardFinishGivesTheEnteredLayoutAndLeavesTheOriginal()
        {
            TemplateComponent template = new TemplateComponent();
            TemplateSetupWizardForm wizard = new TemplateSetupWizardForm();
            wizard.Template = template;
            wizard.TemplateName = "";
            wizard.Show();
            Find<TextBox>(wizard, "textBoxName").Text = "Bank";
            Find<Button>(wizard, "buttonNext").PerformClick();
            Find<UltraNumericEditor>(wizard, "textBoxLeft").Value = 25;
            // Six more Next clicks reach the page with textBoxHeight, whose value is checked below
            // as Stamp2.Height.
            for (int i = 0; i < 6; i++)
            {
                Find<Button>(wizard, "buttonNext").PerformClick();
            }
            Find<UltraNumericEditor>(wizard, "textBoxHeight").Value = 12;
            Find<Button>(wizard, "buttonFinish").PerformClick();

            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            Assert.Equal("Bank", wizard.TemplateName);
            Assert.Equal(25, wizard.Template.Date.Left);
            Assert.Equal(12, wizard.Template.Stamp2.Height);
            // Fields the wizard was not told to change keep the values from the template it was
            // given.
            Assert.Equal(template.Payee.Left, wizard.Template.Payee.Left);
            // The wizard hands back a different object, so the template passed in keeps its own
            // date position.
            Assert.NotEqual(25, template.Date.Left);
        }

        [Fact]
        public void SettingsOkGivesANewObjectAndLeavesTheField()
        {
            // The test reads these arguments as X, Y, Width and Height: after the width editor is
            // set to 50, the result is (10, 20, 50, 7).
            PrintObject field = new PrintObject(10, 20, 30, 7);
            DesignObjectSettingForm settings = new DesignObjectSettingForm();
            settings.DesignObject = field;
            settings.Show();
            Find<UltraNumericEditor>(settings, "textBoxWidth").Value = 50;
            Find<Button>(settings, "buttonOK").PerformClick();

            Assert.Equal(new Rectangle(10, 20, 50, 7), settings.DesignObject.Rectangle);
            Assert.Equal(30, field.Width);
        }
    }
}
