namespace CymeRix.UserInterface.Components
{
    partial class C_TimerTest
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_Profile = new System.Windows.Forms.GroupBox();
            this.cmb_Profiles = new System.Windows.Forms.ComboBox();
            this.btn_SaveProfile = new System.Windows.Forms.Button();
            this.grp_Settings = new System.Windows.Forms.GroupBox();
            this.chk_Hide = new System.Windows.Forms.CheckBox();
            this.chk_Hours = new System.Windows.Forms.CheckBox();
            this.chk_Minutes = new System.Windows.Forms.CheckBox();
            this.chk_Seconds = new System.Windows.Forms.CheckBox();
            this.chk_Milliseconds = new System.Windows.Forms.CheckBox();
            this.chk_RecordOnStop = new System.Windows.Forms.CheckBox();
            this.chk_StartNextOnStop = new System.Windows.Forms.CheckBox();
            this.lbl_FontSize = new System.Windows.Forms.Label();
            this.num_FontSize = new System.Windows.Forms.NumericUpDown();
            this.btn_TextColor = new System.Windows.Forms.Button();
            this.grp_NewTimer = new System.Windows.Forms.GroupBox();
            this.lbl_TimerLabel = new System.Windows.Forms.Label();
            this.txt_TimerLabel = new System.Windows.Forms.TextBox();
            this.lbl_TimerLength = new System.Windows.Forms.Label();
            this.tf_TimerLength = new CymeRix.UserInterface.Elements.TimeField();
            this.chk_StopOnZero = new System.Windows.Forms.CheckBox();
            this.chk_CarryOver = new System.Windows.Forms.CheckBox();
            this.btn_AddTimer = new System.Windows.Forms.Button();
            this.lst_Timers = new System.Windows.Forms.ListBox();
            this.lbl_TimeString = new System.Windows.Forms.Label();
            this.tc_TimeControls = new CymeRix.UserInterface.Elements.TimeControls();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.cd_TextColor = new System.Windows.Forms.ColorDialog();
            this.grp_Profile.SuspendLayout();
            this.grp_Settings.SuspendLayout();
            this.grp_NewTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_FontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // grp_Profile
            // 
            this.grp_Profile.Controls.Add(this.cmb_Profiles);
            this.grp_Profile.Controls.Add(this.btn_SaveProfile);
            this.grp_Profile.Location = new System.Drawing.Point(3, 3);
            this.grp_Profile.Name = "grp_Profile";
            this.grp_Profile.Size = new System.Drawing.Size(260, 50);
            this.grp_Profile.TabIndex = 0;
            this.grp_Profile.Text = "Profile";
            // 
            // cmb_Profiles
            // 
            this.cmb_Profiles.Location = new System.Drawing.Point(6, 19);
            this.cmb_Profiles.Name = "cmb_Profiles";
            this.cmb_Profiles.Size = new System.Drawing.Size(168, 21);
            this.cmb_Profiles.TabIndex = 1;
            this.cmb_Profiles.SelectedIndexChanged += new System.EventHandler(this.cmb_Profiles_SelectedIndexChanged);
            // 
            // btn_SaveProfile
            // 
            this.btn_SaveProfile.Location = new System.Drawing.Point(180, 18);
            this.btn_SaveProfile.Name = "btn_SaveProfile";
            this.btn_SaveProfile.Size = new System.Drawing.Size(74, 23);
            this.btn_SaveProfile.TabIndex = 2;
            this.btn_SaveProfile.Text = "Save";
            this.btn_SaveProfile.UseVisualStyleBackColor = true;
            this.btn_SaveProfile.Click += new System.EventHandler(this.btn_SaveProfile_Click);
            // 
            // grp_Settings
            // 
            this.grp_Settings.Controls.Add(this.chk_Hide);
            this.grp_Settings.Controls.Add(this.chk_Hours);
            this.grp_Settings.Controls.Add(this.chk_Minutes);
            this.grp_Settings.Controls.Add(this.chk_Seconds);
            this.grp_Settings.Controls.Add(this.chk_Milliseconds);
            this.grp_Settings.Controls.Add(this.chk_RecordOnStop);
            this.grp_Settings.Controls.Add(this.chk_StartNextOnStop);
            this.grp_Settings.Controls.Add(this.lbl_FontSize);
            this.grp_Settings.Controls.Add(this.num_FontSize);
            this.grp_Settings.Controls.Add(this.btn_TextColor);
            this.grp_Settings.Location = new System.Drawing.Point(3, 56);
            this.grp_Settings.Name = "grp_Settings";
            this.grp_Settings.Size = new System.Drawing.Size(260, 140);
            this.grp_Settings.TabIndex = 3;
            this.grp_Settings.Text = "Settings";
            // 
            // chk_Hide
            // 
            this.chk_Hide.AutoSize = true;
            this.chk_Hide.Location = new System.Drawing.Point(6, 19);
            this.chk_Hide.Name = "chk_Hide";
            this.chk_Hide.TabIndex = 4;
            this.chk_Hide.Text = "Hide";
            this.chk_Hide.CheckedChanged += new System.EventHandler(this.settings_Changed);
            // 
            // chk_Hours
            // 
            this.chk_Hours.AutoSize = true;
            this.chk_Hours.Location = new System.Drawing.Point(6, 42);
            this.chk_Hours.Name = "chk_Hours";
            this.chk_Hours.TabIndex = 5;
            this.chk_Hours.Text = "Hours";
            this.chk_Hours.CheckedChanged += new System.EventHandler(this.settings_Changed);
            // 
            // chk_Minutes
            // 
            this.chk_Minutes.AutoSize = true;
            this.chk_Minutes.Location = new System.Drawing.Point(80, 42);
            this.chk_Minutes.Name = "chk_Minutes";
            this.chk_Minutes.TabIndex = 6;
            this.chk_Minutes.Text = "Minutes";
            this.chk_Minutes.CheckedChanged += new System.EventHandler(this.settings_Changed);
            // 
            // chk_Seconds
            // 
            this.chk_Seconds.AutoSize = true;
            this.chk_Seconds.Location = new System.Drawing.Point(160, 42);
            this.chk_Seconds.Name = "chk_Seconds";
            this.chk_Seconds.TabIndex = 7;
            this.chk_Seconds.Text = "Seconds";
            this.chk_Seconds.CheckedChanged += new System.EventHandler(this.settings_Changed);
            // 
            // chk_Milliseconds
            // 
            this.chk_Milliseconds.AutoSize = true;
            this.chk_Milliseconds.Location = new System.Drawing.Point(6, 65);
            this.chk_Milliseconds.Name = "chk_Milliseconds";
            this.chk_Milliseconds.TabIndex = 8;
            this.chk_Milliseconds.Text = "Milliseconds";
            this.chk_Milliseconds.CheckedChanged += new System.EventHandler(this.settings_Changed);
            // 
            // chk_RecordOnStop
            // 
            this.chk_RecordOnStop.AutoSize = true;
            this.chk_RecordOnStop.Location = new System.Drawing.Point(6, 88);
            this.chk_RecordOnStop.Name = "chk_RecordOnStop";
            this.chk_RecordOnStop.TabIndex = 9;
            this.chk_RecordOnStop.Text = "Record on stop";
            this.chk_RecordOnStop.CheckedChanged += new System.EventHandler(this.settings_Changed);
            // 
            // chk_StartNextOnStop
            // 
            this.chk_StartNextOnStop.AutoSize = true;
            this.chk_StartNextOnStop.Location = new System.Drawing.Point(120, 88);
            this.chk_StartNextOnStop.Name = "chk_StartNextOnStop";
            this.chk_StartNextOnStop.TabIndex = 10;
            this.chk_StartNextOnStop.Text = "Start next on stop";
            this.chk_StartNextOnStop.CheckedChanged += new System.EventHandler(this.settings_Changed);
            // 
            // lbl_FontSize
            // 
            this.lbl_FontSize.AutoSize = true;
            this.lbl_FontSize.Location = new System.Drawing.Point(6, 114);
            this.lbl_FontSize.Name = "lbl_FontSize";
            this.lbl_FontSize.TabIndex = 11;
            this.lbl_FontSize.Text = "Font size";
            // 
            // num_FontSize
            // 
            this.num_FontSize.Location = new System.Drawing.Point(65, 112);
            this.num_FontSize.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.num_FontSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_FontSize.Name = "num_FontSize";
            this.num_FontSize.Size = new System.Drawing.Size(60, 20);
            this.num_FontSize.TabIndex = 12;
            this.num_FontSize.Value = new decimal(new int[] { 72, 0, 0, 0 });
            this.num_FontSize.ValueChanged += new System.EventHandler(this.settings_Changed);
            // 
            // btn_TextColor
            // 
            this.btn_TextColor.Location = new System.Drawing.Point(140, 110);
            this.btn_TextColor.Name = "btn_TextColor";
            this.btn_TextColor.Size = new System.Drawing.Size(114, 23);
            this.btn_TextColor.TabIndex = 13;
            this.btn_TextColor.Text = "Text colour";
            this.btn_TextColor.UseVisualStyleBackColor = true;
            this.btn_TextColor.Click += new System.EventHandler(this.btn_TextColor_Click);
            // 
            // grp_NewTimer
            // 
            this.grp_NewTimer.Controls.Add(this.lbl_TimerLabel);
            this.grp_NewTimer.Controls.Add(this.txt_TimerLabel);
            this.grp_NewTimer.Controls.Add(this.lbl_TimerLength);
            this.grp_NewTimer.Controls.Add(this.tf_TimerLength);
            this.grp_NewTimer.Controls.Add(this.chk_StopOnZero);
            this.grp_NewTimer.Controls.Add(this.chk_CarryOver);
            this.grp_NewTimer.Controls.Add(this.btn_AddTimer);
            this.grp_NewTimer.Location = new System.Drawing.Point(3, 199);
            this.grp_NewTimer.Name = "grp_NewTimer";
            this.grp_NewTimer.Size = new System.Drawing.Size(260, 98);
            this.grp_NewTimer.TabIndex = 14;
            this.grp_NewTimer.Text = "New timer";
            // 
            // lbl_TimerLabel
            // 
            this.lbl_TimerLabel.AutoSize = true;
            this.lbl_TimerLabel.Location = new System.Drawing.Point(6, 22);
            this.lbl_TimerLabel.Name = "lbl_TimerLabel";
            this.lbl_TimerLabel.TabIndex = 15;
            this.lbl_TimerLabel.Text = "Label";
            // 
            // txt_TimerLabel
            // 
            this.txt_TimerLabel.Location = new System.Drawing.Point(55, 19);
            this.txt_TimerLabel.Name = "txt_TimerLabel";
            this.txt_TimerLabel.Size = new System.Drawing.Size(199, 20);
            this.txt_TimerLabel.TabIndex = 16;
            // 
            // lbl_TimerLength
            // 
            this.lbl_TimerLength.AutoSize = true;
            this.lbl_TimerLength.Location = new System.Drawing.Point(6, 48);
            this.lbl_TimerLength.Name = "lbl_TimerLength";
            this.lbl_TimerLength.TabIndex = 17;
            this.lbl_TimerLength.Text = "Length";
            // 
            // tf_TimerLength
            // 
            this.tf_TimerLength.Location = new System.Drawing.Point(55, 45);
            this.tf_TimerLength.Name = "tf_TimerLength";
            this.tf_TimerLength.Size = new System.Drawing.Size(80, 20);
            this.tf_TimerLength.TabIndex = 18;
            // 
            // chk_StopOnZero
            // 
            this.chk_StopOnZero.AutoSize = true;
            this.chk_StopOnZero.Location = new System.Drawing.Point(6, 72);
            this.chk_StopOnZero.Name = "chk_StopOnZero";
            this.chk_StopOnZero.TabIndex = 19;
            this.chk_StopOnZero.Text = "Stop on zero";
            // 
            // chk_CarryOver
            // 
            this.chk_CarryOver.AutoSize = true;
            this.chk_CarryOver.Location = new System.Drawing.Point(100, 72);
            this.chk_CarryOver.Name = "chk_CarryOver";
            this.chk_CarryOver.TabIndex = 20;
            this.chk_CarryOver.Text = "Carry over";
            // 
            // btn_AddTimer
            // 
            this.btn_AddTimer.Location = new System.Drawing.Point(180, 44);
            this.btn_AddTimer.Name = "btn_AddTimer";
            this.btn_AddTimer.Size = new System.Drawing.Size(74, 23);
            this.btn_AddTimer.TabIndex = 21;
            this.btn_AddTimer.Text = "Add";
            this.btn_AddTimer.UseVisualStyleBackColor = true;
            this.btn_AddTimer.Click += new System.EventHandler(this.btn_AddTimer_Click);
            // 
            // lst_Timers
            // 
            this.lst_Timers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lst_Timers.Location = new System.Drawing.Point(3, 303);
            this.lst_Timers.Name = "lst_Timers";
            this.lst_Timers.Size = new System.Drawing.Size(260, 186);
            this.lst_Timers.TabIndex = 22;
            this.lst_Timers.SelectedIndexChanged += new System.EventHandler(this.lst_Timers_SelectedIndexChanged);
            // 
            // lbl_TimeString
            // 
            this.lbl_TimeString.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_TimeString.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TimeString.Location = new System.Drawing.Point(269, 3);
            this.lbl_TimeString.Name = "lbl_TimeString";
            this.lbl_TimeString.Size = new System.Drawing.Size(528, 300);
            this.lbl_TimeString.TabIndex = 23;
            this.lbl_TimeString.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tc_TimeControls
            // 
            this.tc_TimeControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tc_TimeControls.Location = new System.Drawing.Point(269, 309);
            this.tc_TimeControls.Name = "tc_TimeControls";
            this.tc_TimeControls.Size = new System.Drawing.Size(528, 150);
            this.tc_TimeControls.TabIndex = 24;
            // 
            // lbl_Status
            // 
            this.lbl_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Status.Location = new System.Drawing.Point(269, 465);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(528, 24);
            this.lbl_Status.TabIndex = 25;
            // 
            // C_TimerTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grp_Profile);
            this.Controls.Add(this.grp_Settings);
            this.Controls.Add(this.grp_NewTimer);
            this.Controls.Add(this.lst_Timers);
            this.Controls.Add(this.lbl_TimeString);
            this.Controls.Add(this.tc_TimeControls);
            this.Controls.Add(this.lbl_Status);
            this.Name = "C_TimerTest";
            this.Size = new System.Drawing.Size(800, 492);
            this.grp_Profile.ResumeLayout(false);
            this.grp_Profile.PerformLayout();
            this.grp_Settings.ResumeLayout(false);
            this.grp_Settings.PerformLayout();
            this.grp_NewTimer.ResumeLayout(false);
            this.grp_NewTimer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_FontSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grp_Profile;
        private System.Windows.Forms.ComboBox cmb_Profiles;
        private System.Windows.Forms.Button btn_SaveProfile;
        private System.Windows.Forms.GroupBox grp_Settings;
        private System.Windows.Forms.CheckBox chk_Hide;
        private System.Windows.Forms.CheckBox chk_Hours;
        private System.Windows.Forms.CheckBox chk_Minutes;
        private System.Windows.Forms.CheckBox chk_Seconds;
        private System.Windows.Forms.CheckBox chk_Milliseconds;
        private System.Windows.Forms.CheckBox chk_RecordOnStop;
        private System.Windows.Forms.CheckBox chk_StartNextOnStop;
        private System.Windows.Forms.Label lbl_FontSize;
        private System.Windows.Forms.NumericUpDown num_FontSize;
        private System.Windows.Forms.Button btn_TextColor;
        private System.Windows.Forms.GroupBox grp_NewTimer;
        private System.Windows.Forms.Label lbl_TimerLabel;
        private System.Windows.Forms.TextBox txt_TimerLabel;
        private System.Windows.Forms.Label lbl_TimerLength;
        private CymeRix.UserInterface.Elements.TimeField tf_TimerLength;
        private System.Windows.Forms.CheckBox chk_StopOnZero;
        private System.Windows.Forms.CheckBox chk_CarryOver;
        private System.Windows.Forms.Button btn_AddTimer;
        private System.Windows.Forms.ListBox lst_Timers;
        private System.Windows.Forms.Label lbl_TimeString;
        private CymeRix.UserInterface.Elements.TimeControls tc_TimeControls;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.ColorDialog cd_TextColor;
    }
}
