/*
 * Dialog for editing a sensor's settings. Its combo boxes and text boxes are public fields, so the
 * caller can fill them before showing the form and read them back afterwards. The OK and Cancel
 * buttons only set the dialog result, and changing the sensor type turns the sensitivity choice on
 * or off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GrozaTVD
{
	/// <summary>
	/// Summary description for frmSens.
	/// </summary>
	public class frmSens : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ComboBox cmbSens;
		public System.Windows.Forms.ComboBox cmbGroup;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txtNumb;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Label label5;

		private void frmSens_Load(object sender, System.EventArgs e)
		{
		
		}

		private System.ComponentModel.IContainer components = null;


		public frmSens()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Giving the buttons a DialogResult makes them close the form and return that result
			// when it is shown modally, with no click handlers needed.
			cmdOK.DialogResult=DialogResult.OK; 
			cmdCancel.DialogResult=DialogResult.Cancel;
		}

		/// <summary>
		/// Sensitivity can be chosen only for the first type in the list; any other type, including
		/// an empty selection, disables it.
		/// </summary>
		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(cmbType.Text)
			{
				case "ТВД":
					cmbSens.Enabled=true;
					break;
				default:
					cmbSens.Enabled=false;
					break;
			}
			
		}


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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSens = new System.Windows.Forms.ComboBox();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNumb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Чувствительность:";
            // 
            // cmbSens
            // 
            this.cmbSens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSens.FormattingEnabled = true;
            this.cmbSens.Items.AddRange(new object[] {
            "Максимальная",
            "Высокая",
            "Средняя",
            "Низкая"});
            this.cmbSens.Location = new System.Drawing.Point(147, 62);
            this.cmbSens.Name = "cmbSens";
            this.cmbSens.Size = new System.Drawing.Size(111, 21);
            this.cmbSens.TabIndex = 1;
            // 
            // cmbGroup
            // 
            this.cmbGroup.Enabled = false;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(147, 89);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(111, 21);
            this.cmbGroup.TabIndex = 2;
            this.cmbGroup.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Группа:";
            this.label2.Visible = false;
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(9, 110);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(249, 137);
            this.txtText.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Описание:";
            // 
            // txtNumb
            // 
            this.txtNumb.Enabled = false;
            this.txtNumb.Location = new System.Drawing.Point(147, 9);
            this.txtNumb.Name = "txtNumb";
            this.txtNumb.Size = new System.Drawing.Size(111, 20);
            this.txtNumb.TabIndex = 6;
            this.txtNumb.Text = "3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Номер датчика:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Тип датчика:";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Enabled = false;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "ТВД",
            "Геркон",
            "ГРАД"});
            this.cmbType.Location = new System.Drawing.Point(147, 35);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(111, 21);
            this.cmbType.TabIndex = 9;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(183, 253);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.Text = "Отмена";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(102, 253);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 11;
            this.cmdOK.Text = "ОК";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(30, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 45);
            this.label5.TabIndex = 12;
            this.label5.Text = "Тут под описанием находится еще один лейбел - Группировка";
            this.label5.Visible = false;
            // 
            // frmSens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(267, 281);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNumb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.cmbSens);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSens";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройка датчика";
            this.Load += new System.EventHandler(this.frmSens_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
