namespace Vending_Machine
{
    partial class SecretRoom
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.lMoney = new System.Windows.Forms.Label();
            this.bExtr = new System.Windows.Forms.Button();
            this.udId = new System.Windows.Forms.NumericUpDown();
            this.lTray = new System.Windows.Forms.Label();
            this.bRefill = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.udAmount = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.udId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // lMoney
            // 
            this.lMoney.AutoSize = true;
            this.lMoney.Location = new System.Drawing.Point(9, 34);
            this.lMoney.Name = "lMoney";
            this.lMoney.Size = new System.Drawing.Size(89, 13);
            this.lMoney.TabIndex = 0;
            this.lMoney.Text = "Money hold: 0.0$";
            // 
            // bExtr
            // 
            this.bExtr.Location = new System.Drawing.Point(12, 60);
            this.bExtr.Name = "bExtr";
            this.bExtr.Size = new System.Drawing.Size(86, 23);
            this.bExtr.TabIndex = 1;
            this.bExtr.Text = "Extract";
            this.bExtr.UseVisualStyleBackColor = true;
            this.bExtr.Click += new System.EventHandler(this.bExtr_Click);
            // 
            // udId
            // 
            this.udId.Location = new System.Drawing.Point(169, 32);
            this.udId.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.udId.Name = "udId";
            this.udId.Size = new System.Drawing.Size(35, 20);
            this.udId.TabIndex = 2;
            // 
            // lTray
            // 
            this.lTray.AutoSize = true;
            this.lTray.Location = new System.Drawing.Point(121, 34);
            this.lTray.Name = "lTray";
            this.lTray.Size = new System.Drawing.Size(42, 13);
            this.lTray.TabIndex = 3;
            this.lTray.Text = "Tray №";
            // 
            // bRefill
            // 
            this.bRefill.Location = new System.Drawing.Point(207, 60);
            this.bRefill.Name = "bRefill";
            this.bRefill.Size = new System.Drawing.Size(86, 23);
            this.bRefill.TabIndex = 4;
            this.bRefill.Text = "Refill";
            this.bRefill.UseVisualStyleBackColor = true;
            this.bRefill.Click += new System.EventHandler(this.bRefill_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(210, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "amount";
            // 
            // udAmount
            // 
            this.udAmount.Location = new System.Drawing.Point(258, 32);
            this.udAmount.Name = "udAmount";
            this.udAmount.Size = new System.Drawing.Size(35, 20);
            this.udAmount.TabIndex = 6;
            // 
            // SecretRoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 101);
            this.Controls.Add(this.udAmount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bRefill);
            this.Controls.Add(this.lTray);
            this.Controls.Add(this.udId);
            this.Controls.Add(this.bExtr);
            this.Controls.Add(this.lMoney);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "SecretRoom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SecretRoom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAmount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lMoney;
        private System.Windows.Forms.Button bExtr;
        private System.Windows.Forms.NumericUpDown udId;
        private System.Windows.Forms.Label lTray;
        private System.Windows.Forms.Button bRefill;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown udAmount;
    }
}
