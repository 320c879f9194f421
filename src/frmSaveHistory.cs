/*
 * Exports the rows of a message list view to a semicolon-separated file. The caller fills the
 * public listMessage before showing the form. The save handler walks every row and keeps those
 * that pass the chosen period filter and the channel checkboxes. It joins their six columns into
 * one string after a header line and writes that string in one go to a file picked in a save
 * dialog. The period radio buttons switch the two date pickers on and off.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;


namespace GrozaTVD
{
	/// <summary>
	/// Summary description for frmSaveHistory.
	/// </summary>
	public class frmSaveHistory : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled by the owning code; each item needs at least six subitems, read in the header's
		/// column order, with subitem 1 holding a date-time text and subitem 2 the channel as "1"
		/// or "2".
		/// </summary>
		public System.Windows.Forms.ListView listMessage;
		private System.Windows.Forms.CheckBox saveChan2;
		private System.Windows.Forms.CheckBox saveChan1;
		private System.Windows.Forms.Button cmdSaveHistory;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker DateH;
		private System.Windows.Forms.RadioButton rdbSaveDate;
		private System.Windows.Forms.RadioButton rdbSaveAll;
		private System.Windows.Forms.DateTimePicker DateL;
		private System.Windows.Forms.Button cmdCancel;

        private Label lblTxt1;
        private Label lblTxt2;

		private System.ComponentModel.IContainer components = null;

		public frmSaveHistory()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void cmdSaveHistory_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog fSave = new SaveFileDialog();

			// With an empty list no dialog is shown and nothing is written; the form's result is
			// set to Cancel instead.
			if (listMessage.Items.Count == 0)
			{				
				MessageBox.Show("    Нет записей для сохранения","Сохранение журнала",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.DialogResult = DialogResult.Cancel;
			}
			else
			{
				fSave.Title="Сохранить журнал сообщений как";
				fSave.Filter = "csv (*.csv)|*.csv|Все файлы (*.*)|*.*";
				// The suggested file name carries today's date in the current culture's short date
				// format.
				fSave.FileName="Журнал ("+DateTime.Today.ToShortDateString()+")";

				if(fSave.ShowDialog()==DialogResult.OK)
				{
					// Header row with six columns; every kept row also ends each field with a
					// semicolon, so each line has a trailing empty field.
					string txtSave="№;Дата и время;Канал;Датчик;Событие;Описание;\n";

					StreamWriter fileSave;
					for (int i=0;i<listMessage.Items.Count;i++)
					{
						// Both bounds are exclusive because CompareTo returns -1 or 1 only for
						// strictly earlier or later times: with a 10:00 to 12:00 range a row at
						// 11:00 is kept, while rows at exactly 10:00 or 12:00 are dropped. Each
						// side is parsed from text with Convert.ToDateTime, so a row text that
						// does not parse throws.
						if (rdbSaveDate.Checked==true && Convert.ToDateTime(DateL.Text).CompareTo(Convert.ToDateTime(listMessage.Items[i].SubItems[1].Text))==-1 && Convert.ToDateTime(DateH.Text).CompareTo(Convert.ToDateTime(listMessage.Items[i].SubItems[1].Text))==1)
						{
							// With both channels ticked every row that passes is kept; with one
							// ticked only rows whose channel column equals that number; with
							// neither ticked no rows are kept.
							if (saveChan1.Checked==true && saveChan2.Checked==true)
							{
								txtSave=txtSave + listMessage.Items[i].SubItems[0].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[1].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[2].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[3].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[4].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[5].Text + ";\n";
							}
							else if (saveChan1.Checked==true && saveChan2.Checked==false && listMessage.Items[i].SubItems[2].Text=="1")
							{
								txtSave=txtSave + listMessage.Items[i].SubItems[0].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[1].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[2].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[3].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[4].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[5].Text + ";\n";
							}
							else if (saveChan1.Checked==false && saveChan2.Checked==true && listMessage.Items[i].SubItems[2].Text=="2")
							{
								txtSave=txtSave + listMessage.Items[i].SubItems[0].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[1].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[2].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[3].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[4].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[5].Text + ";\n";
							}
						}

						// The all-time and date radio buttons exclude each other, so at most one
						// of the two blocks runs for a row.
						if (rdbSaveAll.Checked==true)
						{
							if (saveChan1.Checked==true && saveChan2.Checked==true)
							{
								txtSave=txtSave + listMessage.Items[i].SubItems[0].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[1].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[2].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[3].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[4].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[5].Text + ";\n";
							}
							else if (saveChan1.Checked==true && saveChan2.Checked==false && listMessage.Items[i].SubItems[2].Text=="1")
							{
								txtSave=txtSave + listMessage.Items[i].SubItems[0].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[1].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[2].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[3].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[4].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[5].Text + ";\n";
							}
							else if (saveChan1.Checked==false && saveChan2.Checked==true && listMessage.Items[i].SubItems[2].Text=="2")
							{
								txtSave=txtSave + listMessage.Items[i].SubItems[0].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[1].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[2].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[3].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[4].Text + ";";
								txtSave=txtSave + listMessage.Items[i].SubItems[5].Text + ";\n";
							}
						}

					}
					// Overwrites any existing file, since append is false, and encodes with
					// Windows code page 1251 so Cyrillic text is written as single bytes.
					fileSave= new StreamWriter(fSave.FileName,false, Encoding.GetEncoding(1251));
					// WriteLine adds a line break after the last row's own one, leaving an empty
					// final line.
					fileSave.WriteLine(txtSave);
					
					fileSave.Close();
					fileSave.Dispose();

				}

				// Reached whether the save dialog was confirmed or cancelled, so the form closes
				// in both cases.
				this.Close();
			}

		}

		/// <summary>
		/// Fires both when this button is checked and when it is unchecked by choosing the date
		/// option. The pickers start disabled while this option is checked, so toggling them keeps
		/// them enabled exactly while the date range is selected.
		/// </summary>
		private void rdbSaveAll_CheckedChanged(object sender, System.EventArgs e)
		{
			this.DateL.Enabled = !(this.DateL.Enabled);
			this.DateH.Enabled = !(this.DateH.Enabled);
		}


		/// <summary>
		/// Releases the designer container only on explicit disposal, then lets the base form free
		/// its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.saveChan2 = new System.Windows.Forms.CheckBox();
            this.saveChan1 = new System.Windows.Forms.CheckBox();
            this.cmdSaveHistory = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.DateH = new System.Windows.Forms.DateTimePicker();
            this.rdbSaveDate = new System.Windows.Forms.RadioButton();
            this.rdbSaveAll = new System.Windows.Forms.RadioButton();
            this.DateL = new System.Windows.Forms.DateTimePicker();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblTxt1 = new System.Windows.Forms.Label();
            this.lblTxt2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // saveChan2
            // 
            this.saveChan2.AutoSize = true;
            this.saveChan2.Checked = true;
            this.saveChan2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveChan2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.saveChan2.Location = new System.Drawing.Point(34, 188);
            this.saveChan2.Name = "saveChan2";
            this.saveChan2.Size = new System.Drawing.Size(66, 17);
            this.saveChan2.TabIndex = 113;
            this.saveChan2.Text = "Канал 2";
            this.saveChan2.UseVisualStyleBackColor = true;
            // 
            // saveChan1
            // 
            this.saveChan1.AutoSize = true;
            this.saveChan1.Checked = true;
            this.saveChan1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveChan1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.saveChan1.Location = new System.Drawing.Point(34, 165);
            this.saveChan1.Name = "saveChan1";
            this.saveChan1.Size = new System.Drawing.Size(66, 17);
            this.saveChan1.TabIndex = 112;
            this.saveChan1.Text = "Канал 1";
            this.saveChan1.UseVisualStyleBackColor = true;
            // 
            // cmdSaveHistory
            // 
            this.cmdSaveHistory.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdSaveHistory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdSaveHistory.Location = new System.Drawing.Point(258, 18);
            this.cmdSaveHistory.Name = "cmdSaveHistory";
            this.cmdSaveHistory.Size = new System.Drawing.Size(81, 25);
            this.cmdSaveHistory.TabIndex = 105;
            this.cmdSaveHistory.Text = "Сохранить";
            this.cmdSaveHistory.UseVisualStyleBackColor = true;
            this.cmdSaveHistory.Click += new System.EventHandler(this.cmdSaveHistory_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(48, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 111;
            this.label5.Text = "по:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(48, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 13);
            this.label4.TabIndex = 110;
            this.label4.Text = "с:";
            // 
            // DateH
            // 
            this.DateH.CustomFormat = "dd.MM.yyyy     HH:mm:ss";
            this.DateH.Enabled = false;
            this.DateH.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateH.Location = new System.Drawing.Point(73, 113);
            this.DateH.MaxDate = new System.DateTime(2025, 12, 31, 0, 0, 0, 0);
            this.DateH.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.DateH.Name = "DateH";
            this.DateH.Size = new System.Drawing.Size(156, 20);
            this.DateH.TabIndex = 109;
            this.DateH.Value = new System.DateTime(2015, 7, 30, 23, 59, 59, 0);
            // 
            // rdbSaveDate
            // 
            this.rdbSaveDate.AutoSize = true;
            this.rdbSaveDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbSaveDate.Location = new System.Drawing.Point(34, 64);
            this.rdbSaveDate.Name = "rdbSaveDate";
            this.rdbSaveDate.Size = new System.Drawing.Size(71, 17);
            this.rdbSaveDate.TabIndex = 108;
            this.rdbSaveDate.Text = "Указать:";
            this.rdbSaveDate.UseVisualStyleBackColor = true;
            // 
            // rdbSaveAll
            // 
            this.rdbSaveAll.AutoSize = true;
            this.rdbSaveAll.Checked = true;
            this.rdbSaveAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbSaveAll.Location = new System.Drawing.Point(34, 41);
            this.rdbSaveAll.Name = "rdbSaveAll";
            this.rdbSaveAll.Size = new System.Drawing.Size(94, 17);
            this.rdbSaveAll.TabIndex = 107;
            this.rdbSaveAll.TabStop = true;
            this.rdbSaveAll.Text = "За все время";
            this.rdbSaveAll.UseVisualStyleBackColor = true;
            this.rdbSaveAll.CheckedChanged += new System.EventHandler(this.rdbSaveAll_CheckedChanged);
            // 
            // DateL
            // 
            this.DateL.CustomFormat = "dd.MM.yyyy     HH:mm:ss";
            this.DateL.Enabled = false;
            this.DateL.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateL.Location = new System.Drawing.Point(73, 87);
            this.DateL.MaxDate = new System.DateTime(2025, 12, 31, 0, 0, 0, 0);
            this.DateL.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.DateL.Name = "DateL";
            this.DateL.Size = new System.Drawing.Size(156, 20);
            this.DateL.TabIndex = 106;
            this.DateL.Value = new System.DateTime(2015, 7, 30, 0, 0, 0, 0);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdCancel.Location = new System.Drawing.Point(258, 49);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(81, 25);
            this.cmdCancel.TabIndex = 114;
            this.cmdCancel.Text = "Отмена";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lblTxt1
            // 
            this.lblTxt1.AutoSize = true;
            this.lblTxt1.Location = new System.Drawing.Point(12, 18);
            this.lblTxt1.Name = "lblTxt1";
            this.lblTxt1.Size = new System.Drawing.Size(110, 13);
            this.lblTxt1.TabIndex = 115;
            this.lblTxt1.Text = "Период сохранения:";
            // 
            // lblTxt2
            // 
            this.lblTxt2.AutoSize = true;
            this.lblTxt2.Location = new System.Drawing.Point(12, 145);
            this.lblTxt2.Name = "lblTxt2";
            this.lblTxt2.Size = new System.Drawing.Size(101, 13);
            this.lblTxt2.TabIndex = 116;
            this.lblTxt2.Text = "Выберите каналы:";
            // 
            // frmSaveHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 222);
            this.Controls.Add(this.lblTxt2);
            this.Controls.Add(this.lblTxt1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.saveChan2);
            this.Controls.Add(this.saveChan1);
            this.Controls.Add(this.cmdSaveHistory);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.DateH);
            this.Controls.Add(this.rdbSaveDate);
            this.Controls.Add(this.rdbSaveAll);
            this.Controls.Add(this.DateL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Параметры сохранения журнала";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
