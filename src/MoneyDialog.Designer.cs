namespace Vending_Machine
{
    partial class MoneyDialog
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
            this.b1d = new System.Windows.Forms.Button();
            this.b5d = new System.Windows.Forms.Button();
            this.b10d = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.b50c = new System.Windows.Forms.Button();
            this.b25c = new System.Windows.Forms.Button();
            this.b5c = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // b1d
            // 
            this.b1d.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.b1d.Location = new System.Drawing.Point(21, 19);
            this.b1d.Name = "b1d";
            this.b1d.Size = new System.Drawing.Size(75, 39);
            this.b1d.TabIndex = 0;
            this.b1d.Text = "1$";
            this.b1d.UseVisualStyleBackColor = true;
            this.b1d.Click += new System.EventHandler(this.Input);
            // 
            // b5d
            // 
            this.b5d.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.b5d.Location = new System.Drawing.Point(21, 105);
            this.b5d.Name = "b5d";
            this.b5d.Size = new System.Drawing.Size(75, 39);
            this.b5d.TabIndex = 1;
            this.b5d.Text = "5$";
            this.b5d.UseVisualStyleBackColor = true;
            this.b5d.Click += new System.EventHandler(this.Input);
            // 
            // b10d
            // 
            this.b10d.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.b10d.Location = new System.Drawing.Point(21, 189);
            this.b10d.Name = "b10d";
            this.b10d.Size = new System.Drawing.Size(75, 39);
            this.b10d.TabIndex = 2;
            this.b10d.Text = "10$";
            this.b10d.UseVisualStyleBackColor = true;
            this.b10d.Click += new System.EventHandler(this.Input);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.b10d);
            this.groupBox1.Controls.Add(this.b5d);
            this.groupBox1.Controls.Add(this.b1d);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(122, 241);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.b50c);
            this.groupBox2.Controls.Add(this.b25c);
            this.groupBox2.Controls.Add(this.b5c);
            this.groupBox2.Location = new System.Drawing.Point(175, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(122, 241);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // b50c
            // 
            this.b50c.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.b50c.Location = new System.Drawing.Point(21, 189);
            this.b50c.Name = "b50c";
            this.b50c.Size = new System.Drawing.Size(75, 39);
            this.b50c.TabIndex = 2;
            this.b50c.Text = "50c";
            this.b50c.UseVisualStyleBackColor = true;
            this.b50c.Click += new System.EventHandler(this.Input);
            // 
            // b25c
            // 
            this.b25c.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.b25c.Location = new System.Drawing.Point(21, 105);
            this.b25c.Name = "b25c";
            this.b25c.Size = new System.Drawing.Size(75, 39);
            this.b25c.TabIndex = 1;
            this.b25c.Text = "25c";
            this.b25c.UseVisualStyleBackColor = true;
            this.b25c.Click += new System.EventHandler(this.Input);
            // 
            // b5c
            // 
            this.b5c.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.b5c.Location = new System.Drawing.Point(21, 19);
            this.b5c.Name = "b5c";
            this.b5c.Size = new System.Drawing.Size(75, 39);
            this.b5c.TabIndex = 0;
            this.b5c.Text = "5c";
            this.b5c.UseVisualStyleBackColor = true;
            this.b5c.Click += new System.EventHandler(this.Input);
            // 
            // MoneyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(309, 265);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MoneyDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button b1d;
        private System.Windows.Forms.Button b5d;
        private System.Windows.Forms.Button b10d;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button b50c;
        private System.Windows.Forms.Button b5c;
        private System.Windows.Forms.Button b25c;
    }
}
