using System.Windows.Forms;

namespace BrateDor.Data.AllDbClient
{
	/// <summary>
	/// The agreement dialog that AllDbControl.DBType shows until it is accepted once. Yes closes it
	/// with DialogResult.Yes, No with DialogResult.No.
	/// </summary>
	internal sealed class AllDbResource : Form
	{
		public AllDbResource()
		{
			var panel = new FlowLayoutPanel();
			panel.AutoSize = true;
			panel.Padding = new Padding(10);

			var question = new Label();
			question.AutoSize = true;
			question.Text = "Do you agree to the terms of use of AllDb?";

			var yes = new Button();
			yes.Text = "Yes";
			yes.DialogResult = DialogResult.Yes;

			var no = new Button();
			no.Text = "No";
			no.DialogResult = DialogResult.No;

			panel.Controls.Add(question);
			panel.Controls.Add(yes);
			panel.Controls.Add(no);
			Controls.Add(panel);

			Text = "AllDb Agreement";
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			AcceptButton = yes;
			CancelButton = no;
		}
	}
}
