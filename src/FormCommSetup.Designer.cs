namespace VelviTra
{
    partial class FormCommSetup
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCommSetup));
            this.comboBoxBitRate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBoxBitRate
            // 
            resources.ApplyResources(this.comboBoxBitRate, "comboBoxBitRate");
            this.comboBoxBitRate.FormattingEnabled = true;
            this.comboBoxBitRate.Items.AddRange(new object[] {
            resources.GetString("comboBoxBitRate.Items"),
            resources.GetString("comboBoxBitRate.Items1"),
            resources.GetString("comboBoxBitRate.Items2"),
            resources.GetString("comboBoxBitRate.Items3"),
            resources.GetString("comboBoxBitRate.Items4"),
            resources.GetString("comboBoxBitRate.Items5"),
            resources.GetString("comboBoxBitRate.Items6"),
            resources.GetString("comboBoxBitRate.Items7"),
            resources.GetString("comboBoxBitRate.Items8"),
            resources.GetString("comboBoxBitRate.Items9")});
            this.comboBoxBitRate.Name = "comboBoxBitRate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxParity
            // 
            resources.ApplyResources(this.comboBoxParity, "comboBoxParity");
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Items.AddRange(new object[] {
            resources.GetString("comboBoxParity.Items"),
            resources.GetString("comboBoxParity.Items1"),
            resources.GetString("comboBoxParity.Items2")});
            this.comboBoxParity.Name = "comboBoxParity";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxDataBits
            // 
            resources.ApplyResources(this.comboBoxDataBits, "comboBoxDataBits");
            this.comboBoxDataBits.FormattingEnabled = true;
            this.comboBoxDataBits.Items.AddRange(new object[] {
            resources.GetString("comboBoxDataBits.Items"),
            resources.GetString("comboBoxDataBits.Items1")});
            this.comboBoxDataBits.Name = "comboBoxDataBits";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxStopBits
            // 
            resources.ApplyResources(this.comboBoxStopBits, "comboBoxStopBits");
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Items.AddRange(new object[] {
            resources.GetString("comboBoxStopBits.Items"),
            resources.GetString("comboBoxStopBits.Items1")});
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormCommSetup
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxStopBits);
            this.Controls.Add(this.comboBoxDataBits);
            this.Controls.Add(this.comboBoxParity);
            this.Controls.Add(this.comboBoxBitRate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCommSetup";
            this.Load += new System.EventHandler(this.FormCommSetup_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comboBoxBitRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxDataBits;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
