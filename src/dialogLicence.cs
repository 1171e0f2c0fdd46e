/*
 * A fixed-size licence dialog whose two buttons close it through their DialogResult values, OK to
 * accept and Cancel to decline; AcceptButton and CancelButton give Enter and Escape the same
 * results.
 */
using System;
using System.Windows.Forms;

namespace ColorExtraction_Sample
{
	/// <summary>
	/// 使用許諾契約ダイアログ
	/// 同意する で DialogResult.OK、同意しない または閉じる で DialogResult.Cancel を返す
	/// </summary>
	public class dialogLicence : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label LabelMessage;
		internal System.Windows.Forms.TextBox TextBoxLicence;
		internal System.Windows.Forms.Button ButtonAccept;
		internal System.Windows.Forms.Button ButtonDecline;
		private System.ComponentModel.IContainer components = null;

		#region dialogLicence()
		public dialogLicence()
		{
			InitializeComponent();
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit Dispose and only when one was created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ■Windows フォーム デザイナで生成されたコード
		#region InitializeComponent()
		private void InitializeComponent()
		{
			this.LabelMessage = new System.Windows.Forms.Label();
			this.TextBoxLicence = new System.Windows.Forms.TextBox();
			this.ButtonAccept = new System.Windows.Forms.Button();
			this.ButtonDecline = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// LabelMessage
			// 
			this.LabelMessage.AutoSize = true;
			this.LabelMessage.Location = new System.Drawing.Point(12, 9);
			this.LabelMessage.Name = "LabelMessage";
			this.LabelMessage.Size = new System.Drawing.Size(300, 12);
			this.LabelMessage.TabIndex = 0;
			this.LabelMessage.Text = "本ソフトウェアを使用する前に、以下の使用許諾契約をお読みください。";
			// 
			// TextBoxLicence
			// 
			this.TextBoxLicence.Location = new System.Drawing.Point(12, 30);
			this.TextBoxLicence.Multiline = true;
			this.TextBoxLicence.Name = "TextBoxLicence";
			this.TextBoxLicence.ReadOnly = true;
			this.TextBoxLicence.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextBoxLicence.Size = new System.Drawing.Size(420, 200);
			this.TextBoxLicence.TabIndex = 1;
			this.TextBoxLicence.TabStop = false;
			this.TextBoxLicence.Text = "使用許諾契約\r\n\r\n"
				+ "1. 本ソフトウェアは、画像からの色抽出処理を評価する目的に限り使用できます。\r\n"
				+ "2. 本ソフトウェアの全部または一部を、無断で複製、改変、再配布、貸与することはできません。\r\n"
				+ "3. 本ソフトウェアの逆コンパイル、逆アセンブル、その他の解析を行うことはできません。\r\n"
				+ "4. 本ソフトウェアは現状のまま提供され、その使用により生じたいかなる損害についても責任を負いません。\r\n"
				+ "5. 本契約に同意しない場合、本ソフトウェアを使用することはできません。\r\n\r\n"
				+ "上記の内容に同意する場合は「同意する」を、同意しない場合は「同意しない」を押してください。";
			// 
			// ButtonAccept
			// 
			this.ButtonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonAccept.Location = new System.Drawing.Point(250, 240);
			this.ButtonAccept.Name = "ButtonAccept";
			this.ButtonAccept.Size = new System.Drawing.Size(85, 30);
			this.ButtonAccept.TabIndex = 2;
			this.ButtonAccept.Text = "同意する";
			this.ButtonAccept.UseVisualStyleBackColor = true;
			// 
			// ButtonDecline
			// 
			this.ButtonDecline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonDecline.Location = new System.Drawing.Point(347, 240);
			this.ButtonDecline.Name = "ButtonDecline";
			this.ButtonDecline.Size = new System.Drawing.Size(85, 30);
			this.ButtonDecline.TabIndex = 3;
			this.ButtonDecline.Text = "同意しない";
			this.ButtonDecline.UseVisualStyleBackColor = true;
			// 
			// dialogLicence
			// 
			this.AcceptButton = this.ButtonAccept;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonDecline;
			this.ClientSize = new System.Drawing.Size(444, 282);
			this.Controls.Add(this.LabelMessage);
			this.Controls.Add(this.TextBoxLicence);
			this.Controls.Add(this.ButtonAccept);
			this.Controls.Add(this.ButtonDecline);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dialogLicence";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "使用許諾契約";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
