/*
 * Shows a text file read-only in a fixed tool window, with the title and button caption taken from
 * lang. Closing it with its button also closes the Updater passed in, which ends the program.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VelriVia
{
    /// <summary>
    /// Displays the What is new dialog
    /// </summary>
    public class WhatIsNewForm : Form
    {
        private string _filename;
        private Updater _mainform;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txt_new = new System.Windows.Forms.RichTextBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_new
            // 
            this.txt_new.Location = new System.Drawing.Point(1, 2);
            this.txt_new.Name = "txt_new";
            this.txt_new.ReadOnly = true;
            this.txt_new.Size = new System.Drawing.Size(446, 495);
            this.txt_new.TabIndex = 0;
            this.txt_new.Text = "";
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(371, 499);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "Затвори";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // WhatIsNewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(448, 526);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.txt_new);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WhatIsNewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Какво ново?";
            this.Load += new System.EventHandler(this.WhatIsNewForm_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RichTextBox txt_new;
        private System.Windows.Forms.Button btn_close;

        /// <summary>
        /// The file is only read when the form loads, so the path must still exist at that time.
        /// </summary>
        public WhatIsNewForm(string filename, Updater mainForm)
        {
            InitializeComponent();
            this.Text = lang.whatsNew;
            btn_close.Text= lang.close;
            this._filename = filename;
            this._mainform = mainForm;
        }

        private void WhatIsNewForm_Load(object sender, EventArgs e)
        {
            // FileShare.ReadWrite lets the file open even while another process has it open for
            // writing; the bytes are decoded with the system default encoding.
            FileStream file = File.Open(_filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader reader = new StreamReader(file, Encoding.Default);
            txt_new.Text = reader.ReadToEnd();
            reader.Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
            _mainform.CloseMainForm();
        }
    }
}
