namespace ASCOM.USBIO
{
    partial class SetupDialogForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.picASCOM = new System.Windows.Forms.PictureBox();
            this.labelUsbIoName = new System.Windows.Forms.Label();
            this.comboBoxRAPlus = new System.Windows.Forms.ComboBox();
            this.comboBoxRAMinus = new System.Windows.Forms.ComboBox();
            this.comboBoxDECMinus = new System.Windows.Forms.ComboBox();
            this.comboBoxDECPlus = new System.Windows.Forms.ComboBox();
            this.checkBoxIsActiveLow = new System.Windows.Forms.CheckBox();
            this.buttonTestRAPlus = new System.Windows.Forms.Button();
            this.buttonTestRAMinus = new System.Windows.Forms.Button();
            this.buttonTestDecPlus = new System.Windows.Forms.Button();
            this.buttonTestDecMinus = new System.Windows.Forms.Button();
            this.buttonAbout = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picASCOM)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));

            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(387, 240);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(59, 22);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));

            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(387, 268);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(59, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // picASCOM
            // 
            this.picASCOM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));

            this.picASCOM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picASCOM.Image = global::ASCOM.USBIO.Properties.Resources.ASCOM;
            this.picASCOM.Location = new System.Drawing.Point(398, 8);
            this.picASCOM.Name = "picASCOM";
            this.picASCOM.Size = new System.Drawing.Size(48, 56);
            this.picASCOM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picASCOM.TabIndex = 3;
            this.picASCOM.TabStop = false;
            this.picASCOM.Click += new System.EventHandler(this.BrowseToAscom);
            this.picASCOM.DoubleClick += new System.EventHandler(this.BrowseToAscom);
            // 
            // labelUsbIoName
            // 
            this.labelUsbIoName.AutoSize = true;
            this.labelUsbIoName.Location = new System.Drawing.Point(50, 268);
            this.labelUsbIoName.Name = "labelUsbIoName";
            this.labelUsbIoName.Size = new System.Drawing.Size(76, 12);
            this.labelUsbIoName.TabIndex = 4;
            this.labelUsbIoName.Text = "USB-IO name";
            // 
            // comboBoxRAPlus
            // 
            this.comboBoxRAPlus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRAPlus.FormattingEnabled = true;
            this.comboBoxRAPlus.Location = new System.Drawing.Point(257, 91);
            this.comboBoxRAPlus.Name = "comboBoxRAPlus";
            this.comboBoxRAPlus.Size = new System.Drawing.Size(120, 20);
            this.comboBoxRAPlus.TabIndex = 6;
            // 
            // comboBoxRAMinus
            // 
            this.comboBoxRAMinus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRAMinus.FormattingEnabled = true;
            this.comboBoxRAMinus.Location = new System.Drawing.Point(52, 91);
            this.comboBoxRAMinus.Name = "comboBoxRAMinus";
            this.comboBoxRAMinus.Size = new System.Drawing.Size(120, 20);
            this.comboBoxRAMinus.TabIndex = 7;
            // 
            // comboBoxDECMinus
            // 
            this.comboBoxDECMinus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDECMinus.FormattingEnabled = true;
            this.comboBoxDECMinus.Location = new System.Drawing.Point(161, 159);
            this.comboBoxDECMinus.Name = "comboBoxDECMinus";
            this.comboBoxDECMinus.Size = new System.Drawing.Size(120, 20);
            this.comboBoxDECMinus.TabIndex = 9;
            // 
            // comboBoxDECPlus
            // 
            this.comboBoxDECPlus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDECPlus.FormattingEnabled = true;
            this.comboBoxDECPlus.Location = new System.Drawing.Point(161, 26);
            this.comboBoxDECPlus.Name = "comboBoxDECPlus";
            this.comboBoxDECPlus.Size = new System.Drawing.Size(120, 20);
            this.comboBoxDECPlus.TabIndex = 8;
            // 
            // checkBoxIsActiveLow
            // 
            this.checkBoxIsActiveLow.AutoSize = true;
            this.checkBoxIsActiveLow.Location = new System.Drawing.Point(52, 240);
            this.checkBoxIsActiveLow.Name = "checkBoxIsActiveLow";
            this.checkBoxIsActiveLow.Size = new System.Drawing.Size(104, 16);
            this.checkBoxIsActiveLow.TabIndex = 10;
            this.checkBoxIsActiveLow.Text = "ActiveLowMode";
            this.checkBoxIsActiveLow.UseVisualStyleBackColor = true;
            this.checkBoxIsActiveLow.CheckedChanged += new System.EventHandler(this.checkBoxIsActiveLow_CheckedChanged);
            // 
            // buttonTestRAPlus
            // 
            this.buttonTestRAPlus.Location = new System.Drawing.Point(257, 120);
            this.buttonTestRAPlus.Name = "buttonTestRAPlus";
            this.buttonTestRAPlus.Size = new System.Drawing.Size(119, 25);
            this.buttonTestRAPlus.TabIndex = 11;
            this.buttonTestRAPlus.Text = "TEST WEST";
            this.buttonTestRAPlus.UseVisualStyleBackColor = true;
            this.buttonTestRAPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTestRAPlus_MouseDown);
            this.buttonTestRAPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTestMouseUp);
            // 
            // buttonTestRAMinus
            // 
            this.buttonTestRAMinus.Location = new System.Drawing.Point(52, 120);
            this.buttonTestRAMinus.Name = "buttonTestRAMinus";
            this.buttonTestRAMinus.Size = new System.Drawing.Size(119, 25);
            this.buttonTestRAMinus.TabIndex = 12;
            this.buttonTestRAMinus.Text = "TEST EAST";
            this.buttonTestRAMinus.UseVisualStyleBackColor = true;
            this.buttonTestRAMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTestRAMinus_MouseDown);
            this.buttonTestRAMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTestMouseUp);
            // 
            // buttonTestDecPlus
            // 
            this.buttonTestDecPlus.Location = new System.Drawing.Point(161, 52);
            this.buttonTestDecPlus.Name = "buttonTestDecPlus";
            this.buttonTestDecPlus.Size = new System.Drawing.Size(119, 25);
            this.buttonTestDecPlus.TabIndex = 13;
            this.buttonTestDecPlus.Text = "TEST NORTH";
            this.buttonTestDecPlus.UseVisualStyleBackColor = true;
            this.buttonTestDecPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTestDecPlus_MouseDown);
            this.buttonTestDecPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTestMouseUp);
            // 
            // buttonTestDecMinus
            // 
            this.buttonTestDecMinus.Location = new System.Drawing.Point(162, 185);
            this.buttonTestDecMinus.Name = "buttonTestDecMinus";
            this.buttonTestDecMinus.Size = new System.Drawing.Size(119, 25);
            this.buttonTestDecMinus.TabIndex = 14;
            this.buttonTestDecMinus.Text = "TEST SOUTH";
            this.buttonTestDecMinus.UseVisualStyleBackColor = true;
            this.buttonTestDecMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTestDecMinus_MouseDown);
            this.buttonTestDecMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTestMouseUp);
            // 
            // buttonAbout
            // 
            this.buttonAbout.Location = new System.Drawing.Point(388, 198);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(57, 22);
            this.buttonAbout.TabIndex = 15;
            this.buttonAbout.Text = "about";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // SetupDialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 299);
            this.Controls.Add(this.buttonAbout);
            this.Controls.Add(this.buttonTestDecMinus);
            this.Controls.Add(this.buttonTestDecPlus);
            this.Controls.Add(this.buttonTestRAMinus);
            this.Controls.Add(this.buttonTestRAPlus);
            this.Controls.Add(this.checkBoxIsActiveLow);
            this.Controls.Add(this.comboBoxDECMinus);
            this.Controls.Add(this.comboBoxDECPlus);
            this.Controls.Add(this.comboBoxRAMinus);
            this.Controls.Add(this.comboBoxRAPlus);
            this.Controls.Add(this.labelUsbIoName);
            this.Controls.Add(this.picASCOM);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupDialogForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASCOM USB-IO Telescope Driver Setup";
            ((System.ComponentModel.ISupportInitialize)(this.picASCOM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.PictureBox picASCOM;
        private System.Windows.Forms.Label labelUsbIoName;
        private System.Windows.Forms.ComboBox comboBoxRAPlus;
        private System.Windows.Forms.ComboBox comboBoxRAMinus;
        private System.Windows.Forms.ComboBox comboBoxDECMinus;
        private System.Windows.Forms.ComboBox comboBoxDECPlus;
        private System.Windows.Forms.CheckBox checkBoxIsActiveLow;
        private System.Windows.Forms.Button buttonTestRAPlus;
        private System.Windows.Forms.Button buttonTestRAMinus;
        private System.Windows.Forms.Button buttonTestDecPlus;
        private System.Windows.Forms.Button buttonTestDecMinus;
        private System.Windows.Forms.Button buttonAbout;
    }
}
