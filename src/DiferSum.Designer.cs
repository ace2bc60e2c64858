namespace 数据处理
{
    partial class DiferSum
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox DifferComb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SumComb;
        private System.Windows.Forms.Button DifferSumButton;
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
            this.label1 = new System.Windows.Forms.Label();
            this.DifferComb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SumComb = new System.Windows.Forms.ComboBox();
            this.DifferSumButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择分类列";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // DifferComb
            // 
            this.DifferComb.FormattingEnabled = true;
            this.DifferComb.Location = new System.Drawing.Point(182, 36);
            this.DifferComb.Name = "DifferComb";
            this.DifferComb.Size = new System.Drawing.Size(121, 20);
            this.DifferComb.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(63, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "求和列";
            // 
            // SumComb
            // 
            this.SumComb.FormattingEnabled = true;
            this.SumComb.Location = new System.Drawing.Point(182, 133);
            this.SumComb.Name = "SumComb";
            this.SumComb.Size = new System.Drawing.Size(121, 20);
            this.SumComb.TabIndex = 3;
            // 
            // DifferSumButton
            // 
            this.DifferSumButton.Location = new System.Drawing.Point(182, 258);
            this.DifferSumButton.Name = "DifferSumButton";
            this.DifferSumButton.Size = new System.Drawing.Size(121, 23);
            this.DifferSumButton.TabIndex = 4;
            this.DifferSumButton.Text = "确定";
            this.DifferSumButton.UseVisualStyleBackColor = true;
            this.DifferSumButton.Click += new System.EventHandler(this.DifferSumButton_Click);
            // 
            // DiferSum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 334);
            this.Controls.Add(this.DifferSumButton);
            this.Controls.Add(this.SumComb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DifferComb);
            this.Controls.Add(this.label1);
            this.Name = "DiferSum";
            this.Text = "DiferSum";
            this.Load += new System.EventHandler(this.DiferSum_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
