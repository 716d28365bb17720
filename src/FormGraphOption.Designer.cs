namespace LandeNix
{
    partial class FormGraphOption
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
            this.LB_Channel = new System.Windows.Forms.Label();
            this.LB_GraphOn = new System.Windows.Forms.Label();
            this.LB_DataSave = new System.Windows.Forms.Label();
            this.LB_Min = new System.Windows.Forms.Label();
            this.LB_Max = new System.Windows.Forms.Label();
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RB_Single = new System.Windows.Forms.RadioButton();
            this.RB_Hourly = new System.Windows.Forms.RadioButton();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Panel_Bottom.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LB_Channel
            // 
            this.LB_Channel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_Channel.Location = new System.Drawing.Point(12, 12);
            this.LB_Channel.Name = "LB_Channel";
            this.LB_Channel.Size = new System.Drawing.Size(60, 15);
            this.LB_Channel.Text = "Channel";
            this.LB_Channel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LB_GraphOn
            // 
            this.LB_GraphOn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_GraphOn.Location = new System.Drawing.Point(78, 12);
            this.LB_GraphOn.Name = "LB_GraphOn";
            this.LB_GraphOn.Size = new System.Drawing.Size(50, 15);
            this.LB_GraphOn.Text = "Graph";
            this.LB_GraphOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_DataSave
            // 
            this.LB_DataSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_DataSave.Location = new System.Drawing.Point(134, 12);
            this.LB_DataSave.Name = "LB_DataSave";
            this.LB_DataSave.Size = new System.Drawing.Size(50, 15);
            this.LB_DataSave.Text = "Save";
            this.LB_DataSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_Min
            // 
            this.LB_Min.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_Min.Location = new System.Drawing.Point(190, 12);
            this.LB_Min.Name = "LB_Min";
            this.LB_Min.Size = new System.Drawing.Size(80, 15);
            this.LB_Min.Text = "Min";
            this.LB_Min.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LB_Max
            // 
            this.LB_Max.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_Max.Location = new System.Drawing.Point(280, 12);
            this.LB_Max.Name = "LB_Max";
            this.LB_Max.Size = new System.Drawing.Size(80, 15);
            this.LB_Max.Text = "Max";
            this.LB_Max.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.groupBox1);
            this.Panel_Bottom.Controls.Add(this.Btn_OK);
            this.Panel_Bottom.Controls.Add(this.Btn_Cancel);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 196);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(372, 88);
            this.Panel_Bottom.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RB_Single);
            this.groupBox1.Controls.Add(this.RB_Hourly);
            this.groupBox1.Location = new System.Drawing.Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 44);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Save File";
            // 
            // RB_Single
            // 
            this.RB_Single.AutoSize = true;
            this.RB_Single.Location = new System.Drawing.Point(20, 17);
            this.RB_Single.Name = "RB_Single";
            this.RB_Single.Size = new System.Drawing.Size(62, 19);
            this.RB_Single.TabIndex = 0;
            this.RB_Single.Text = "Single";
            this.RB_Single.UseVisualStyleBackColor = true;
            // 
            // RB_Hourly
            // 
            this.RB_Hourly.AutoSize = true;
            this.RB_Hourly.Location = new System.Drawing.Point(120, 17);
            this.RB_Hourly.Name = "RB_Hourly";
            this.RB_Hourly.Size = new System.Drawing.Size(62, 19);
            this.RB_Hourly.TabIndex = 1;
            this.RB_Hourly.Text = "Hourly";
            this.RB_Hourly.UseVisualStyleBackColor = true;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_OK.Location = new System.Drawing.Point(186, 54);
            this.Btn_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(84, 26);
            this.Btn_OK.TabIndex = 1;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Cancel.Location = new System.Drawing.Point(276, 54);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(84, 26);
            this.Btn_Cancel.TabIndex = 2;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // FormGraphOption
            // 
            this.AcceptButton = this.Btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(372, 284);
            this.Controls.Add(this.Panel_Bottom);
            this.Controls.Add(this.LB_Channel);
            this.Controls.Add(this.LB_GraphOn);
            this.Controls.Add(this.LB_DataSave);
            this.Controls.Add(this.LB_Min);
            this.Controls.Add(this.LB_Max);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGraphOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Graph Option";
            this.Load += new System.EventHandler(this.FormGraphOption_Load);
            this.Panel_Bottom.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label LB_Channel;
        private System.Windows.Forms.Label LB_GraphOn;
        private System.Windows.Forms.Label LB_DataSave;
        private System.Windows.Forms.Label LB_Min;
        private System.Windows.Forms.Label LB_Max;
        private System.Windows.Forms.Panel Panel_Bottom;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RB_Single;
        private System.Windows.Forms.RadioButton RB_Hourly;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;
    }
}
