namespace CymeRix.UserInterface.Elements
{
    partial class TimeControls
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
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Record = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Freeze = new System.Windows.Forms.Button();
            this.btn_RecordFrozen = new System.Windows.Forms.Button();
            this.btn_Unfreeze = new System.Windows.Forms.Button();
            this.btn_ResetTimer = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(3, 3);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(75, 23);
            this.btn_Start.TabIndex = 0;
            this.btn_Start.Text = "[Q] Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Record
            // 
            this.btn_Record.Location = new System.Drawing.Point(84, 3);
            this.btn_Record.Name = "btn_Record";
            this.btn_Record.Size = new System.Drawing.Size(75, 23);
            this.btn_Record.TabIndex = 1;
            this.btn_Record.Text = "[R] Record";
            this.btn_Record.UseVisualStyleBackColor = true;
            this.btn_Record.Click += new System.EventHandler(this.btn_Record_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Location = new System.Drawing.Point(165, 3);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(75, 23);
            this.btn_Stop.TabIndex = 2;
            this.btn_Stop.Text = "[P] Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Freeze
            // 
            this.btn_Freeze.Location = new System.Drawing.Point(3, 32);
            this.btn_Freeze.Name = "btn_Freeze";
            this.btn_Freeze.Size = new System.Drawing.Size(75, 23);
            this.btn_Freeze.TabIndex = 3;
            this.btn_Freeze.Text = "[F] Freeze";
            this.btn_Freeze.UseVisualStyleBackColor = true;
            this.btn_Freeze.Click += new System.EventHandler(this.btn_Freeze_Click);
            // 
            // btn_RecordFrozen
            // 
            this.btn_RecordFrozen.Location = new System.Drawing.Point(84, 32);
            this.btn_RecordFrozen.Name = "btn_RecordFrozen";
            this.btn_RecordFrozen.Size = new System.Drawing.Size(75, 23);
            this.btn_RecordFrozen.TabIndex = 4;
            this.btn_RecordFrozen.Text = "[X] Upd.Frozen";
            this.btn_RecordFrozen.UseVisualStyleBackColor = true;
            this.btn_RecordFrozen.Click += new System.EventHandler(this.btn_RecordFrozen_Click);
            // 
            // btn_Unfreeze
            // 
            this.btn_Unfreeze.Location = new System.Drawing.Point(165, 32);
            this.btn_Unfreeze.Name = "btn_Unfreeze";
            this.btn_Unfreeze.Size = new System.Drawing.Size(75, 23);
            this.btn_Unfreeze.TabIndex = 5;
            this.btn_Unfreeze.Text = "[U] Unfreeze";
            this.btn_Unfreeze.UseVisualStyleBackColor = true;
            this.btn_Unfreeze.Click += new System.EventHandler(this.btn_Unfreeze_Click);
            // 
            // btn_ResetTimer
            // 
            this.btn_ResetTimer.Location = new System.Drawing.Point(3, 61);
            this.btn_ResetTimer.Name = "btn_ResetTimer";
            this.btn_ResetTimer.Size = new System.Drawing.Size(237, 23);
            this.btn_ResetTimer.TabIndex = 6;
            this.btn_ResetTimer.Text = "[SPACE] Reset Current Timer";
            this.btn_ResetTimer.UseVisualStyleBackColor = true;
            this.btn_ResetTimer.Click += new System.EventHandler(this.btn_ResetTimer_Click);
            this.btn_ResetTimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btn_ResetTimer_KeyDown);
            // 
            // TimeControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ResetTimer);
            this.Controls.Add(this.btn_Unfreeze);
            this.Controls.Add(this.btn_RecordFrozen);
            this.Controls.Add(this.btn_Freeze);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Record);
            this.Controls.Add(this.btn_Start);
            this.Name = "TimeControls";
            this.Size = new System.Drawing.Size(244, 88);
            this.SizeChanged += new System.EventHandler(this.TimeControls_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_Record;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.Button btn_Freeze;
        private System.Windows.Forms.Button btn_RecordFrozen;
        private System.Windows.Forms.Button btn_Unfreeze;
        private System.Windows.Forms.Button btn_ResetTimer;
    }
}
