namespace VelviTra
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPorts = new System.Windows.Forms.ComboBox();
            this.buttonSetup = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.checkBoxConnect = new System.Windows.Forms.CheckBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.progressBarProgress = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageConfiguration = new System.Windows.Forms.TabPage();
            this.tabPageConfiguration_2 = new System.Windows.Forms.TabPage();
            this.tabPageUpdate = new System.Windows.Forms.TabPage();
            this.userControlConfiguration = new VelviTra.UserControlConfiguration();
            this.userControlConfiguration_2 = new VelviTra.UserControlConfiguration_2();
            this.userControlUpdate = new VelviTra.UserControlUpdate();
            this.tabControl.SuspendLayout();
            this.tabPageConfiguration.SuspendLayout();
            this.tabPageConfiguration_2.SuspendLayout();
            this.tabPageUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxPorts
            // 
            this.comboBoxPorts.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPorts, "comboBoxPorts");
            this.comboBoxPorts.Name = "comboBoxPorts";
            this.comboBoxPorts.Sorted = true;
            // 
            // buttonSetup
            // 
            resources.ApplyResources(this.buttonSetup, "buttonSetup");
            this.buttonSetup.Name = "buttonSetup";
            this.buttonSetup.UseVisualStyleBackColor = true;
            this.buttonSetup.Click += new System.EventHandler(this.buttonSetup_Click);
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // checkBoxConnect
            // 
            resources.ApplyResources(this.checkBoxConnect, "checkBoxConnect");
            this.checkBoxConnect.AutoCheck = false;
            this.checkBoxConnect.Name = "checkBoxConnect";
            this.checkBoxConnect.UseVisualStyleBackColor = true;
            this.checkBoxConnect.Click += new System.EventHandler(this.checkBoxConnect_Click);
            // 
            // textBoxStatus
            // 
            resources.ApplyResources(this.textBoxStatus, "textBoxStatus");
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            // 
            // progressBarProgress
            // 
            resources.ApplyResources(this.progressBarProgress, "progressBarProgress");
            this.progressBarProgress.Name = "progressBarProgress";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageConfiguration);
            this.tabControl.Controls.Add(this.tabPageConfiguration_2);
            this.tabControl.Controls.Add(this.tabPageUpdate);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageConfiguration
            // 
            this.tabPageConfiguration.Controls.Add(this.userControlConfiguration);
            resources.ApplyResources(this.tabPageConfiguration, "tabPageConfiguration");
            this.tabPageConfiguration.Name = "tabPageConfiguration";
            this.tabPageConfiguration.UseVisualStyleBackColor = true;
            // 
            // tabPageConfiguration_2
            // 
            this.tabPageConfiguration_2.Controls.Add(this.userControlConfiguration_2);
            resources.ApplyResources(this.tabPageConfiguration_2, "tabPageConfiguration_2");
            this.tabPageConfiguration_2.Name = "tabPageConfiguration_2";
            this.tabPageConfiguration_2.UseVisualStyleBackColor = true;
            // 
            // tabPageUpdate
            // 
            this.tabPageUpdate.Controls.Add(this.userControlUpdate);
            resources.ApplyResources(this.tabPageUpdate, "tabPageUpdate");
            this.tabPageUpdate.Name = "tabPageUpdate";
            this.tabPageUpdate.UseVisualStyleBackColor = true;
            // 
            // userControlConfiguration
            // 
            resources.ApplyResources(this.userControlConfiguration, "userControlConfiguration");
            this.userControlConfiguration.Name = "userControlConfiguration";
            // 
            // userControlConfiguration_2
            // 
            resources.ApplyResources(this.userControlConfiguration_2, "userControlConfiguration_2");
            this.userControlConfiguration_2.Name = "userControlConfiguration_2";
            // 
            // userControlUpdate
            // 
            resources.ApplyResources(this.userControlUpdate, "userControlUpdate");
            this.userControlUpdate.Name = "userControlUpdate";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.progressBarProgress);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.checkBoxConnect);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonSetup);
            this.Controls.Add(this.comboBoxPorts);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageConfiguration.ResumeLayout(false);
            this.tabPageConfiguration_2.ResumeLayout(false);
            this.tabPageUpdate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxPorts;
        private System.Windows.Forms.Button buttonSetup;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.CheckBox checkBoxConnect;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.ProgressBar progressBarProgress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageConfiguration;
        private UserControlConfiguration userControlConfiguration;
        private System.Windows.Forms.TabPage tabPageUpdate;
        private UserControlUpdate userControlUpdate;
        private System.Windows.Forms.TabPage tabPageConfiguration_2;
        private UserControlConfiguration_2 userControlConfiguration_2;
    }
}
