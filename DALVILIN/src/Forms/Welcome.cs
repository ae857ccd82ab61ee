/*
 * Shows how many trial days are left and lets the user either register a name with its code or
 * continue. Load asks DALVILINApp for the days left and shows the count, or an expiry notice when
 * none remain. Register checks the pair with register.IsValidCode. On success it clears
 * DALVILINApp.isDemo, writes the app settings and closes. Continue only closes the form, whatever
 * the days left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Shown while the program runs as a trial: the days left, and the registration of a name
	/// with its code.
	/// </summary>
	public class Welcome : System.Windows.Forms.Form
	{
		private Label lbDaysLeft = new Label();
		private TextBox txtName = new TextBox();
		private TextBox txtCode = new TextBox();
		private Button btnRegister = new Button();
		private Button btnContinue = new Button();

		public Welcome()
		{
			Text = "Welcome to DALVILIN";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(400, 200);
			lbDaysLeft.SetBounds(20, 15, 360, 40);
			lbDaysLeft.Font = new Font("Verdana", 10F, FontStyle.Bold);
			lbDaysLeft.ForeColor = Color.Navy;
			GroupBox group = new GroupBox();
			group.Text = "Registration";
			group.SetBounds(20, 60, 360, 90);
			Label lbName = new Label();
			lbName.Text = "Name";
			lbName.SetBounds(10, 25, 80, 20);
			txtName.SetBounds(90, 22, 250, 22);
			Label lbCode = new Label();
			lbCode.Text = "Code";
			lbCode.SetBounds(10, 55, 80, 20);
			txtCode.SetBounds(90, 52, 250, 22);
			group.Controls.AddRange(new Control[] { lbName, txtName, lbCode, txtCode });
			btnRegister.Text = "Register";
			btnRegister.SetBounds(200, 160, 85, 28);
			btnRegister.Click += new EventHandler(btnRegister_Click);
			btnContinue.Text = "Continue";
			btnContinue.SetBounds(295, 160, 85, 28);
			btnContinue.Click += new EventHandler(btnContinue_Click);
			Controls.AddRange(new Control[] { lbDaysLeft, group, btnRegister, btnContinue });
			// Enter presses Continue, not Register.
			AcceptButton = btnContinue;
			Load += new EventHandler(Welcome_Load);
		}

		private void Welcome_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
			int days = DALVILINApp.how_many_days_left();
			// Any count of 0 or less gives the expiry text. For example, 3 shows "Days left: 3".
			lbDaysLeft.Text = days > 0 ? "This is a trial version. Days left: " + days
				: "The trial period has expired. Please register.";
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			// Name and code are passed exactly as typed, without trimming.
			if (register.IsValidCode(txtName.Text, txtCode.Text))
			{
				DALVILINApp.isDemo = false;
				DALVILINApp.getAppSettingDB().writeToDB();
				myMsgbox.Message(this, "Thank you for registering.");
				Close();
			}
			else
			{
				// On an invalid code the form stays open for another try.
				myMsgbox.Warning(this, "The registration code is not valid.");
			}
		}

		private void btnContinue_Click(object sender, EventArgs e)
		{
			// Closes even after the trial has expired; this form itself does not stop the program
			// going on.
			Close();
		}
	}
}
