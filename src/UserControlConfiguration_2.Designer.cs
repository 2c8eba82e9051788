namespace VelviTra
{
    partial class UserControlConfiguration_2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlConfiguration_2));
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonGet = new System.Windows.Forms.Button();
            this.labelDetectFrame = new System.Windows.Forms.Label();
            this.comboBoxDumpMode = new System.Windows.Forms.ComboBox();
            this.labelDumpMode = new System.Windows.Forms.Label();
            this.checkBoxDetectFrame = new System.Windows.Forms.CheckBox();
            this.numericUpDownFrameTimer = new System.Windows.Forms.NumericUpDown();
            this.labelDetectFrameUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrameTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSet
            // 
            resources.ApplyResources(this.buttonSet, "buttonSet");
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonGet
            // 
            resources.ApplyResources(this.buttonGet, "buttonGet");
            this.buttonGet.Name = "buttonGet";
            this.buttonGet.UseVisualStyleBackColor = true;
            this.buttonGet.Click += new System.EventHandler(this.buttonGet_Click);
            // 
            // labelDetectFrame
            // 
            resources.ApplyResources(this.labelDetectFrame, "labelDetectFrame");
            this.labelDetectFrame.Name = "labelDetectFrame";
            // 
            // comboBoxDumpMode
            // 
            resources.ApplyResources(this.comboBoxDumpMode, "comboBoxDumpMode");
            this.comboBoxDumpMode.FormattingEnabled = true;
            this.comboBoxDumpMode.Items.AddRange(new object[] {
            resources.GetString("comboBoxDumpMode.Items"),
            resources.GetString("comboBoxDumpMode.Items1"),
            resources.GetString("comboBoxDumpMode.Items2")});
            this.comboBoxDumpMode.Name = "comboBoxDumpMode";
            // 
            // labelDumpMode
            // 
            resources.ApplyResources(this.labelDumpMode, "labelDumpMode");
            this.labelDumpMode.Name = "labelDumpMode";
            // 
            // checkBoxDetectFrame
            // 
            resources.ApplyResources(this.checkBoxDetectFrame, "checkBoxDetectFrame");
            this.checkBoxDetectFrame.Name = "checkBoxDetectFrame";
            this.checkBoxDetectFrame.UseVisualStyleBackColor = true;
            this.checkBoxDetectFrame.CheckedChanged += new System.EventHandler(this.checkBoxDetectFrame_CheckedChanged);
            // 
            // numericUpDownFrameTimer
            // 
            this.numericUpDownFrameTimer.DecimalPlaces = 1;
            resources.ApplyResources(this.numericUpDownFrameTimer, "numericUpDownFrameTimer");
            this.numericUpDownFrameTimer.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.numericUpDownFrameTimer.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.numericUpDownFrameTimer.Name = "numericUpDownFrameTimer";
            this.numericUpDownFrameTimer.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labelDetectFrameUnit
            // 
            resources.ApplyResources(this.labelDetectFrameUnit, "labelDetectFrameUnit");
            this.labelDetectFrameUnit.Name = "labelDetectFrameUnit";
            // 
            // UserControlConfiguration_2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelDetectFrameUnit);
            this.Controls.Add(this.numericUpDownFrameTimer);
            this.Controls.Add(this.checkBoxDetectFrame);
            this.Controls.Add(this.labelDetectFrame);
            this.Controls.Add(this.labelDumpMode);
            this.Controls.Add(this.comboBoxDumpMode);
            this.Controls.Add(this.buttonGet);
            this.Controls.Add(this.buttonSet);
            this.Name = "UserControlConfiguration_2";
            this.Load += new System.EventHandler(this.UserControlConfiguration_2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrameTimer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonGet;
        private System.Windows.Forms.Label labelDetectFrame;
        private System.Windows.Forms.ComboBox comboBoxDumpMode;
        private System.Windows.Forms.Label labelDumpMode;
        private System.Windows.Forms.CheckBox checkBoxDetectFrame;
        private System.Windows.Forms.NumericUpDown numericUpDownFrameTimer;
        private System.Windows.Forms.Label labelDetectFrameUnit;
    }
}
