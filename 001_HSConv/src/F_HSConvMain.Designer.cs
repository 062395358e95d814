using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HSConv
{
    partial class F_HSConvMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_HSConvMain));
            this.F1 = new System.Windows.Forms.Button();
            this.F10 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // F1
            // 
            this.F1.Location = new System.Drawing.Point(17, 130);
            this.F1.Name = "F1";
            this.F1.Size = new System.Drawing.Size(89, 35);
            this.F1.TabIndex = 0;
            this.F1.Text = "F1 終了";
            this.F1.UseVisualStyleBackColor = true;
            this.F1.Click += new System.EventHandler(this.F1_Click);
            // 
            // F10
            // 
            this.F10.Location = new System.Drawing.Point(253, 130);
            this.F10.Name = "F10";
            this.F10.Size = new System.Drawing.Size(89, 35);
            this.F10.TabIndex = 1;
            this.F10.Text = "F10 販管連携";
            this.F10.UseVisualStyleBackColor = true;
            this.F10.Click += new System.EventHandler(this.F10_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(1, 5);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(358, 121);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(165, 132);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // F_HSConvMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 175);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.F10);
            this.Controls.Add(this.F1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_HSConvMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "販管連携";
            this.Activated += new System.EventHandler(this.F_HSConvMain_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HSConvMain_FormClosed);
            this.Load += new System.EventHandler(this.F_HSConvMain_Load);
            this.Shown += new System.EventHandler(this.F_HSConvMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HSConvMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button F1;
        private System.Windows.Forms.Button F10;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
