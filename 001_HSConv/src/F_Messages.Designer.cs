namespace HSConv
{
    partial class F_Messages
    {
        private System.Windows.Forms.Button F1;
        private System.Windows.Forms.RichTextBox Memo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Messages));
            this.F1 = new System.Windows.Forms.Button();
            this.Memo = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // F1
            // 
            this.F1.Location = new System.Drawing.Point(7, 249);
            this.F1.Name = "F1";
            this.F1.Size = new System.Drawing.Size(89, 35);
            this.F1.TabIndex = 1;
            this.F1.Text = "F1 終了";
            this.F1.UseVisualStyleBackColor = true;
            this.F1.Click += new System.EventHandler(this.F1_Click);
            // 
            // Memo
            // 
            this.Memo.Location = new System.Drawing.Point(7, 3);
            this.Memo.Name = "Memo";
            this.Memo.Size = new System.Drawing.Size(495, 240);
            this.Memo.TabIndex = 2;
            this.Memo.Text = "";
            // 
            // F_Messages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 293);
            this.Controls.Add(this.Memo);
            this.Controls.Add(this.F1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Messages";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Messages";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Messages_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
