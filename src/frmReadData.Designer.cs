namespace GrozaTVD
{
    partial class frmReadData
    {
        /// <summary>
        /// Обязательная переменная конструктора.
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
            this.components = new System.ComponentModel.Container();
            this.lDesc = new System.Windows.Forms.Label();
            this.lNumb = new System.Windows.Forms.Label();
            this.L6 = new System.Windows.Forms.Label();
            this.pbStatus = new System.Windows.Forms.ProgressBar();
            this.tmrConnection = new System.Windows.Forms.Timer(this.components);
            this.cmdCancelRead = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lDesc
            // 
            this.lDesc.AutoSize = true;
            this.lDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lDesc.Location = new System.Drawing.Point(35, 20);
            this.lDesc.Name = "lDesc";
            this.lDesc.Size = new System.Drawing.Size(235, 18);
            this.lDesc.TabIndex = 1;
            this.lDesc.Text = "Подождите, идет чтение данных";
            // 
            // lNumb
            // 
            this.lNumb.Location = new System.Drawing.Point(222, 52);
            this.lNumb.Name = "lNumb";
            this.lNumb.Size = new System.Drawing.Size(79, 13);
            this.lNumb.TabIndex = 20;
            this.lNumb.Text = "0/0";
            this.lNumb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L6
            // 
            this.L6.Location = new System.Drawing.Point(9, 52);
            this.L6.Name = "L6";
            this.L6.Size = new System.Drawing.Size(64, 13);
            this.L6.TabIndex = 19;
            this.L6.Text = "Выполнено";
            // 
            // pbStatus
            // 
            this.pbStatus.Location = new System.Drawing.Point(12, 67);
            this.pbStatus.Maximum = 30;
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(289, 18);
            this.pbStatus.Step = 1;
            this.pbStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbStatus.TabIndex = 14;
            // 
            // tmrConnection
            // 
            this.tmrConnection.Enabled = true;
            this.tmrConnection.Interval = 3000;
            this.tmrConnection.Tick += new System.EventHandler(this.tmrConnection_Tick);
            // 
            // cmdCancelRead
            // 
            this.cmdCancelRead.Location = new System.Drawing.Point(145, 99);
            this.cmdCancelRead.Name = "cmdCancelRead";
            this.cmdCancelRead.Size = new System.Drawing.Size(156, 26);
            this.cmdCancelRead.TabIndex = 21;
            this.cmdCancelRead.Text = "Остановить считывание";
            this.cmdCancelRead.UseVisualStyleBackColor = true;
            this.cmdCancelRead.Click += new System.EventHandler(this.cmdCancelRead_Click);
            // 
            // frmReadData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 137);
            this.Controls.Add(this.cmdCancelRead);
            this.Controls.Add(this.lNumb);
            this.Controls.Add(this.L6);
            this.Controls.Add(this.pbStatus);
            this.Controls.Add(this.lDesc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReadData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Чтение данных";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmReadData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private int max_numb = 0;
        public bool cancel_read = false;
        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.Label lNumb;
        private System.Windows.Forms.Label L6;
        private System.Windows.Forms.ProgressBar pbStatus;
        private System.Windows.Forms.Timer tmrConnection;
        private System.Windows.Forms.Button cmdCancelRead;
    }
}
