/*
 * Shows one cheque so it can be entered, saved, deleted or printed. NewCheck or LoadData fills the
 * controls and sets chequeID. SaveData checks that the payee and amount are filled in, packs the
 * controls into a one-row DataSet with GetData, and inserts or updates depending on chequeID.
 * After a successful save or delete, EventHelper.OnEntityChanged is raised for cheques. Print
 * saves first and then passes the stored row to PrintCheckForm.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ChequebookManager
{
    /// <summary>
    /// Enters and edits one cheque. A chequeID of 0 is a new cheque; saving it gives it the ID the
    /// database assigned, so Delete and Print then work on the saved row.
    /// </summary>
    public class CheckDetailsForm : Form
    {
        /// <summary>
        /// Delete and Print act on the row with this ID.
        /// </summary>
        private int chequeID = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericCheckNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
        private System.Windows.Forms.Label label3;
        private PayeeCombo comboPayee;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxAmount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxBeing;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxNameOnVoucher;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericVoucherNumber;
        private System.Windows.Forms.CheckBox checkBoxACPayee;
        private System.Windows.Forms.CheckBox checkBoxNonNego;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonClose;

        public CheckDetailsForm()
        {
            InitializeComponent();
            // The payee list is filled once, before NewCheck or LoadData sets the combo's text.
            comboPayee.LoadData();
        }

        /// <summary>
        /// Clears the form for a new cheque, numbered from the next cheque and voucher numbers.
        /// </summary>
        public void NewCheck()
        {
            chequeID = 0;
            numericCheckNumber.Value = DatabaseHelper.GetNextCheckNumber();
            dateTimePickerDate.Value = DateTime.Today;
            comboPayee.Text = "";
            textBoxAmount.Text = "";
            textBoxBeing.Text = "";
            textBoxNameOnVoucher.Text = "";
            // The voucher number shown here is written back through UpdateNextVoucherNumber only
            // when a new cheque is saved.
            numericVoucherNumber.Value = DatabaseHelper.GetNextVoucherNumber();
            checkBoxACPayee.Checked = false;
            checkBoxNonNego.Checked = false;
            buttonDelete.Enabled = false;
        }

        /// <summary>
        /// chequeID and the Delete button change only after every field parses; a failed load can
        /// leave some controls overwritten while the form keeps its previous ID.
        /// </summary>
        public void LoadData(int id)
        {
            try
            {
                // An ID with no row makes Rows[0] throw; the catch turns that into the error
                // message.
                DataRow dr = DatabaseHelper.GetCheckByID(id).Tables[0].Rows[0];
                numericCheckNumber.Value = int.Parse(dr["CheckNumber"].ToString());
                dateTimePickerDate.Value = DateTime.Parse(dr["CheckDate"].ToString());
                comboPayee.Text = dr["CheckPayto"].ToString();
                textBoxAmount.Text = dr["Amount"].ToString();
                textBoxBeing.Text = dr["Being"].ToString();
                textBoxNameOnVoucher.Text = dr["NameOnVoucher"].ToString();
                numericVoucherNumber.Value = int.Parse(dr["VoucherNumber"].ToString());
                // bool.Parse accepts the "True" or "False" text of a boolean column; an empty
                // value throws and ends in the catch.
                checkBoxACPayee.Checked = bool.Parse(dr["ACPayeeOnly"].ToString());
                checkBoxNonNego.Checked = bool.Parse(dr["NonNego"].ToString());
                chequeID = id;
                buttonDelete.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to load the cheque.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The columns begin ID, CheckNumber, CheckDate, since UpdateCheck reads the date at index 2.
        /// </summary>
        DataSet GetData()
        {
            // decimal.Parse uses the current culture and throws on text such as "12a". SaveData
            // catches that and shows its save error.
            DataSet data = new DataSet();
            DataTable dT = data.Tables.Add("Cheque");
            dT.Columns.Add("ID", typeof(int));
            dT.Columns.Add("CheckNumber", typeof(int));
            dT.Columns.Add("CheckDate", typeof(DateTime));
            dT.Columns.Add("Amount", typeof(decimal));
            dT.Columns.Add("CheckPayto");
            dT.Columns.Add("Being");
            dT.Columns.Add("NameOnVoucher");
            dT.Columns.Add("VoucherNumber", typeof(int));
            dT.Columns.Add("ACPayeeOnly", typeof(bool));
            dT.Columns.Add("NonNego", typeof(bool));
            // Only the date part is stored, and only the payee is trimmed; Being and NameOnVoucher
            // are stored as typed.
            dT.Rows.Add(chequeID, int.Parse(numericCheckNumber.Value.ToString()), dateTimePickerDate.Value.Date,
                decimal.Parse(textBoxAmount.Text), comboPayee.Text.Trim(), textBoxBeing.Text, textBoxNameOnVoucher.Text,
                int.Parse(numericVoucherNumber.Value.ToString()), checkBoxACPayee.Checked, checkBoxNonNego.Checked);
            return data;
        }

        /// <summary>
        /// Returns false, after a message, when the payee or amount is empty or saving fails. A new
        /// cheque takes the ID of the row just added and advances the next voucher number.
        /// </summary>
        public bool SaveData()
        {
            // Only emptiness is checked here, payee first and then amount; a non-numeric amount
            // fails later in GetData.
            if (comboPayee.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the payee.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboPayee.Focus();
                return false;
            }
            if (textBoxAmount.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the amount.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxAmount.Focus();
                return false;
            }
            try
            {
                DataSet data = GetData();
                bool saved;
                if (chequeID == 0)
                {
                    saved = DatabaseHelper.SaveNewCheck(data);
                    if (saved)
                    {
                        // The new row's ID is taken from GetLastID for Cheque.ID, so a later Save
                        // updates this row instead of inserting another.
                        chequeID = int.Parse(DatabaseHelper.GetLastID("Cheque", "ID").ToString());
                        // Passes the voucher number just used; for example, a cheque saved with
                        // voucher 57 sends 57.
                        DatabaseHelper.UpdateNextVoucherNumber(int.Parse(numericVoucherNumber.Value.ToString()));
                    }
                }
                else
                {
                    // The row to update is picked by the ID column that GetData filled from
                    // chequeID.
                    saved = DatabaseHelper.UpdateCheck(data);
                }
                if (saved)
                {
                    buttonDelete.Enabled = true;
                    EventHelper.OnEntityChanged(EventHelper.EntityTypes.Cheque, null);
                }
                return saved;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save the cheque.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to delete this cheque?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            try
            {
                // The form closes only when DeleteCheck returns true; false leaves it open with no
                // message.
                if (DatabaseHelper.DeleteCheck(chequeID))
                {
                    EventHelper.OnEntityChanged(EventHelper.EntityTypes.Cheque, null);
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to delete the cheque.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The cheque is saved first, so the print shows what the form shows.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // A failed check or failed save stops the print, so nothing unsaved is printed.
            if (!SaveData())
                return;

            PrintCheckForm frm = new PrintCheckForm();
            // The row is read back from the database, so the print shows the stored values, such
            // as the date with its time part dropped.
            frm.CheckData = DatabaseHelper.GetCheckByID(chequeID);
            frm.ShowDialog();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both number editors range from 0 to 999999999, which fits in an int, so the int.Parse
        /// calls on their values cannot overflow.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numericCheckNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.comboPayee = new ChequebookManager.PayeeCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxBeing = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxNameOnVoucher = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericVoucherNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxACPayee = new System.Windows.Forms.CheckBox();
            this.checkBoxNonNego = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericCheckNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPayee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVoucherNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cheque No:";
            // 
            // numericCheckNumber
            // 
            this.numericCheckNumber.Location = new System.Drawing.Point(112, 15);
            this.numericCheckNumber.MaxValue = 999999999;
            this.numericCheckNumber.MinValue = 0;
            this.numericCheckNumber.Name = "numericCheckNumber";
            this.numericCheckNumber.PromptChar = ' ';
            this.numericCheckNumber.Size = new System.Drawing.Size(120, 21);
            this.numericCheckNumber.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(252, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Date:";
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDate.Location = new System.Drawing.Point(292, 15);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerDate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Pay To:";
            // 
            // comboPayee
            // 
            this.comboPayee.Location = new System.Drawing.Point(112, 45);
            this.comboPayee.Name = "comboPayee";
            this.comboPayee.Size = new System.Drawing.Size(330, 22);
            this.comboPayee.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Amount:";
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.Location = new System.Drawing.Point(112, 75);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(120, 20);
            this.textBoxAmount.TabIndex = 7;
            this.textBoxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Being:";
            // 
            // textBoxBeing
            // 
            this.textBoxBeing.Location = new System.Drawing.Point(112, 105);
            this.textBoxBeing.Name = "textBoxBeing";
            this.textBoxBeing.Size = new System.Drawing.Size(330, 20);
            this.textBoxBeing.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Name on Voucher:";
            // 
            // textBoxNameOnVoucher
            // 
            this.textBoxNameOnVoucher.Location = new System.Drawing.Point(112, 135);
            this.textBoxNameOnVoucher.Name = "textBoxNameOnVoucher";
            this.textBoxNameOnVoucher.Size = new System.Drawing.Size(330, 20);
            this.textBoxNameOnVoucher.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Voucher No:";
            // 
            // numericVoucherNumber
            // 
            this.numericVoucherNumber.Location = new System.Drawing.Point(112, 165);
            this.numericVoucherNumber.MaxValue = 999999999;
            this.numericVoucherNumber.MinValue = 0;
            this.numericVoucherNumber.Name = "numericVoucherNumber";
            this.numericVoucherNumber.PromptChar = ' ';
            this.numericVoucherNumber.Size = new System.Drawing.Size(120, 21);
            this.numericVoucherNumber.TabIndex = 13;
            // 
            // checkBoxACPayee
            // 
            this.checkBoxACPayee.AutoSize = true;
            this.checkBoxACPayee.Location = new System.Drawing.Point(112, 198);
            this.checkBoxACPayee.Name = "checkBoxACPayee";
            this.checkBoxACPayee.Size = new System.Drawing.Size(98, 17);
            this.checkBoxACPayee.TabIndex = 14;
            this.checkBoxACPayee.Text = "A/C Payee Only";
            this.checkBoxACPayee.UseVisualStyleBackColor = true;
            // 
            // checkBoxNonNego
            // 
            this.checkBoxNonNego.AutoSize = true;
            this.checkBoxNonNego.Location = new System.Drawing.Point(252, 198);
            this.checkBoxNonNego.Name = "checkBoxNonNego";
            this.checkBoxNonNego.Size = new System.Drawing.Size(98, 17);
            this.checkBoxNonNego.TabIndex = 15;
            this.checkBoxNonNego.Text = "Non-Negotiable";
            this.checkBoxNonNego.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(82, 236);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(84, 27);
            this.buttonSave.TabIndex = 16;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(172, 236);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(84, 27);
            this.buttonDelete.TabIndex = 17;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(262, 236);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(84, 27);
            this.buttonPrint.TabIndex = 18;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(352, 236);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(84, 27);
            this.buttonClose.TabIndex = 19;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // CheckDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(456, 278);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.checkBoxNonNego);
            this.Controls.Add(this.checkBoxACPayee);
            this.Controls.Add(this.numericVoucherNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxNameOnVoucher);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxBeing);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxAmount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboPayee);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePickerDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericCheckNumber);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckDetailsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cheque";
            ((System.ComponentModel.ISupportInitialize)(this.numericCheckNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPayee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVoucherNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
