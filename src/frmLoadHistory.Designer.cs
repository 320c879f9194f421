using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace GrozaTVD
{
    partial class frmLoadHistory
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public bool Root = false;
        List<string> MessageAlarm = new List<string>() { "Тревога", "Вскрытие", "Неисправность", "Вскрытие + тревога", "Потеря связи с блоком", "Шлейф КЗ" };
        DirectoryInfo root = new DirectoryInfo(Application.StartupPath + @"\Архив\");
        FileInfo[] files = null;        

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoadHistory));
            this.strMenu = new System.Windows.Forms.ToolStrip();
            this.cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSelectDevice = new System.Windows.Forms.ToolStripLabel();
            this.cmbSelectDevice = new System.Windows.Forms.ToolStripComboBox();
            this.listFiles = new System.Windows.Forms.ListView();
            this.colHDate = new System.Windows.Forms.ColumnHeader();
            this.colHTime = new System.Windows.Forms.ColumnHeader();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.strStatus = new System.Windows.Forms.StatusStrip();
            this.tslFindFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslFindCountFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslFindString = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslFindCountString = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.spltMain = new System.Windows.Forms.SplitContainer();
            this.listHistory = new System.Windows.Forms.ListView();
            this.colNum = new System.Windows.Forms.ColumnHeader();
            this.colData = new System.Windows.Forms.ColumnHeader();
            this.colChan = new System.Windows.Forms.ColumnHeader();
            this.colSensor = new System.Windows.Forms.ColumnHeader();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.MenuFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuFilesDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.strMenu.SuspendLayout();
            this.strStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spltMain)).BeginInit();
            this.spltMain.Panel1.SuspendLayout();
            this.spltMain.Panel2.SuspendLayout();
            this.spltMain.SuspendLayout();
            this.MenuFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // strMenu
            // 
            this.strMenu.GripMargin = new System.Windows.Forms.Padding(20, 0, 2, 2);
            this.strMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.strMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.strMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSave,
            this.toolStripSeparator1,
            this.lblSelectDevice,
            this.cmbSelectDevice});
            this.strMenu.Location = new System.Drawing.Point(0, 0);
            this.strMenu.Name = "strMenu";
            this.strMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.strMenu.Size = new System.Drawing.Size(728, 36);
            this.strMenu.TabIndex = 15;
            this.strMenu.Text = "toolStrip1";
            // 
            // cmdSave
            // 
            this.cmdSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdSave.Enabled = false;
            this.cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("cmdSave.Image")));
            this.cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.cmdSave.Size = new System.Drawing.Size(33, 33);
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // lblSelectDevice
            // 
            this.lblSelectDevice.Name = "lblSelectDevice";
            this.lblSelectDevice.Size = new System.Drawing.Size(162, 33);
            this.lblSelectDevice.Text = "Выберите адрес устройства:";
            // 
            // cmbSelectDevice
            // 
            this.cmbSelectDevice.AutoSize = false;
            this.cmbSelectDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbSelectDevice.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.cmbSelectDevice.Name = "cmbSelectDevice";
            this.cmbSelectDevice.Size = new System.Drawing.Size(60, 23);
            this.cmbSelectDevice.Sorted = true;
            this.cmbSelectDevice.SelectedIndexChanged += new System.EventHandler(this.cmbSelectDevice_SelectedIndexChanged);
            // 
            // listFiles
            // 
            this.listFiles.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHDate,
            this.colHTime});
            this.listFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFiles.FullRowSelect = true;
            this.listFiles.GridLines = true;
            this.listFiles.LabelWrap = false;
            this.listFiles.Location = new System.Drawing.Point(0, 0);
            this.listFiles.Name = "listFiles";
            this.listFiles.ShowGroups = false;
            this.listFiles.Size = new System.Drawing.Size(188, 492);
            this.listFiles.TabIndex = 16;
            this.listFiles.UseCompatibleStateImageBehavior = false;
            this.listFiles.View = System.Windows.Forms.View.Details;
            this.listFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listFiles_ColumnClick);
            this.listFiles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listFiles_MouseClick);
            // 
            // colHDate
            // 
            this.colHDate.Text = "Дата";
            this.colHDate.Width = 85;
            // 
            // colHTime
            // 
            this.colHTime.Text = "Время";
            this.colHTime.Width = 85;
            // 
            // strStatus
            // 
            this.strStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslFindFiles,
            this.tslFindCountFiles,
            this.tslFindString,
            this.tslFindCountString,
            this.tsProgressBar});
            this.strStatus.Location = new System.Drawing.Point(0, 530);
            this.strStatus.Name = "strStatus";
            this.strStatus.Size = new System.Drawing.Size(728, 22);
            this.strStatus.TabIndex = 17;
            this.strStatus.Text = "statusStrip1";
            // 
            // tslFindFiles
            // 
            this.tslFindFiles.Name = "tslFindFiles";
            this.tslFindFiles.Size = new System.Drawing.Size(103, 17);
            this.tslFindFiles.Text = "Найдено файлов:";
            // 
            // tslFindCountFiles
            // 
            this.tslFindCountFiles.AutoSize = false;
            this.tslFindCountFiles.Name = "tslFindCountFiles";
            this.tslFindCountFiles.Size = new System.Drawing.Size(87, 17);
            this.tslFindCountFiles.Text = "...";
            this.tslFindCountFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslFindString
            // 
            this.tslFindString.Name = "tslFindString";
            this.tslFindString.Size = new System.Drawing.Size(88, 17);
            this.tslFindString.Text = "Всего записей:";
            // 
            // tslFindCountString
            // 
            this.tslFindCountString.AutoSize = false;
            this.tslFindCountString.Name = "tslFindCountString";
            this.tslFindCountString.Size = new System.Drawing.Size(80, 17);
            this.tslFindCountString.Text = "...";
            this.tslFindCountString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsProgressBar
            // 
            this.tsProgressBar.AutoSize = false;
            this.tsProgressBar.Name = "tsProgressBar";
            this.tsProgressBar.Size = new System.Drawing.Size(320, 16);
            this.tsProgressBar.Step = 1;
            // 
            // spltMain
            // 
            this.spltMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spltMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spltMain.Location = new System.Drawing.Point(0, 36);
            this.spltMain.Name = "spltMain";
            // 
            // spltMain.Panel1
            // 
            this.spltMain.Panel1.Controls.Add(this.listFiles);
            // 
            // spltMain.Panel2
            // 
            this.spltMain.Panel2.Controls.Add(this.listHistory);
            this.spltMain.Size = new System.Drawing.Size(728, 494);
            this.spltMain.SplitterDistance = 190;
            this.spltMain.TabIndex = 18;
            // 
            // listHistory
            // 
            this.listHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNum,
            this.colData,
            this.colChan,
            this.colSensor,
            this.colMessage,
            this.colText});
            this.listHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listHistory.FullRowSelect = true;
            this.listHistory.GridLines = true;
            this.listHistory.Location = new System.Drawing.Point(0, 0);
            this.listHistory.Name = "listHistory";
            this.listHistory.Size = new System.Drawing.Size(532, 492);
            this.listHistory.TabIndex = 94;
            this.listHistory.UseCompatibleStateImageBehavior = false;
            this.listHistory.View = System.Windows.Forms.View.Details;
            // 
            // colNum
            // 
            this.colNum.Text = "№";
            this.colNum.Width = 29;
            // 
            // colData
            // 
            this.colData.Text = "Дата и время";
            this.colData.Width = 115;
            // 
            // colChan
            // 
            this.colChan.Text = "Канал";
            this.colChan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colChan.Width = 44;
            // 
            // colSensor
            // 
            this.colSensor.Text = "Датчик";
            this.colSensor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSensor.Width = 52;
            // 
            // colMessage
            // 
            this.colMessage.Text = "Событие";
            this.colMessage.Width = 165;
            // 
            // colText
            // 
            this.colText.Text = "Описание";
            this.colText.Width = 100;
            // 
            // MenuFiles
            // 
            this.MenuFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuFilesDelete});
            this.MenuFiles.Name = "MenuFiles";
            this.MenuFiles.Size = new System.Drawing.Size(151, 26);
            // 
            // tsMenuFilesDelete
            // 
            this.tsMenuFilesDelete.Name = "tsMenuFilesDelete";
            this.tsMenuFilesDelete.Size = new System.Drawing.Size(150, 22);
            this.tsMenuFilesDelete.Text = "Удалить файл";
            // 
            // frmLoadHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 552);
            this.Controls.Add(this.spltMain);
            this.Controls.Add(this.strStatus);
            this.Controls.Add(this.strMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadHistory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Журнал сообщений";
            this.Load += new System.EventHandler(this.frmLoadHistory_Load);
            this.strMenu.ResumeLayout(false);
            this.strMenu.PerformLayout();
            this.strStatus.ResumeLayout(false);
            this.strStatus.PerformLayout();
            this.spltMain.Panel1.ResumeLayout(false);
            this.spltMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltMain)).EndInit();
            this.spltMain.ResumeLayout(false);
            this.MenuFiles.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        ListViewColumnSorter ColumnSorter;
        string device;        

        private System.Windows.Forms.ToolStrip strMenu;
        private System.Windows.Forms.ToolStripButton cmdSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel lblSelectDevice;
        private System.Windows.Forms.ListView listFiles;
        private System.Windows.Forms.ColumnHeader colHDate;
        private System.Windows.Forms.ColumnHeader colHTime;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        public System.Windows.Forms.ToolStripComboBox cmbSelectDevice;
        private System.Windows.Forms.StatusStrip strStatus;
        private System.Windows.Forms.SplitContainer spltMain;
        private System.Windows.Forms.ListView listHistory;
        private System.Windows.Forms.ColumnHeader colNum;
        private System.Windows.Forms.ColumnHeader colData;
        private System.Windows.Forms.ColumnHeader colChan;
        private System.Windows.Forms.ColumnHeader colSensor;
        private System.Windows.Forms.ColumnHeader colMessage;
        private System.Windows.Forms.ColumnHeader colText;
        private System.Windows.Forms.ToolStripStatusLabel tslFindFiles;
        private System.Windows.Forms.ToolStripStatusLabel tslFindCountFiles;
        private System.Windows.Forms.ToolStripStatusLabel tslFindString;
        private System.Windows.Forms.ToolStripStatusLabel tslFindCountString;
        private System.Windows.Forms.ContextMenuStrip MenuFiles;
        private System.Windows.Forms.ToolStripMenuItem tsMenuFilesDelete;
        private System.Windows.Forms.ToolStripProgressBar tsProgressBar;
    }
}
