/*
 * Lets the user choose a target file for a new database and creates it there from the schema file.
 * The path box is read-only and is filled only by the Browse save dialog. Create refuses an empty
 * path. On a copy or registry failure it shows the error and stays open, so another file can be
 * chosen. On success it sets DialogResult to OK and closes; Cancel closes with DialogResult Cancel
 * through the button's setting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ChequebookManager
{
    /// <summary>
    /// Creates a new database from the shipped schema (dbschem.mdb beside the program) in a file
    /// the user picks, and stores it in the per-user DBPath setting, so the next login opens it.
    /// </summary>
    public class NewDatabaseForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        public NewDatabaseForm()
        {
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // Cancelling the save dialog keeps whatever path the box already held.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxFileName.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// The file name comes only from the save dialog, which has already asked before an
        /// existing file is replaced.
        /// </summary>
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            // The box stays empty until Browse returns OK, because the user cannot type into it.
            if (textBoxFileName.Text == "")
            {
                MessageBox.Show("Please choose a file for the new database.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // Assembly.Location is the full path of the program file, so the schema is found
                // beside the executable whatever the current directory is.
                string sourceDB = Path.Combine(Path.GetDirectoryName(typeof(NewDatabaseForm).Assembly.Location), "dbschem.mdb");
                // Without overwrite set to true, File.Copy throws IOException when the chosen file
                // exists, even after the user agreed to replace it.
                File.Copy(sourceDB, textBoxFileName.Text, true);
                // The path is stored only after the copy succeeds, so a failed copy leaves the
                // earlier DBPath value in place.
                Application.UserAppDataRegistry.SetValue("DBPath", textBoxFileName.Text);
                // The OK result lets the caller tell a created database from a cancel; Close then
                // ends ShowDialog.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The library's message goes on its own line under the fixed text, and the form
                // stays open for another try.
                MessageBox.Show("Unable to create the database.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Create the new database in file:";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(12, 30);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.ReadOnly = true;
            this.textBoxFileName.Size = new System.Drawing.Size(300, 20);
            this.textBoxFileName.TabIndex = 1;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(318, 27);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(84, 25);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new System.Drawing.Point(228, 68);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(84, 27);
            this.buttonCreate.TabIndex = 3;
            this.buttonCreate.Text = "Create";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(318, 68);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 27);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "mdb";
            this.saveFileDialog1.FileName = "QChqWriter.mdb";
            this.saveFileDialog1.Filter = "Database files (*.mdb)|*.mdb|All files (*.*)|*.*";
            this.saveFileDialog1.Title = "New Database";
            // 
            // NewDatabaseForm
            // 
            this.AcceptButton = this.buttonCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(414, 107);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonCreate);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewDatabaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Database";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
