/*
 * Shows a small modal prompt whose typed password is turned into an MD5-based string each time
 * passwordHash is read. The load handler clears the box and shows or hides the forgot-password
 * checkbox according to mShowIForgotCheckbox.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class EnterPasswordDialog : Form
    {
		private String md5Hash = "";
		private bool mShowIForgotCheckbox;
		public EnterPasswordDialog()
        {
            InitializeComponent();
        }

		public String passwordHash
		{
			get
			{
				// The hash is recomputed from the textbox on every get, so it reflects the current
				// text rather than a cached value.
				CreateMd5Hash();
				return md5Hash;
			}
		}
		private void CreateMd5Hash()
		{
			md5Hash = CreateMd5Hash(PasswordTextbox.Text);
		}

		// The hash the options keep of a password; the Options dialog makes it the same way.
		public static String CreateMd5Hash(String password)
		{
			System.Security.Cryptography.MD5CryptoServiceProvider csp = new System.Security.Cryptography.MD5CryptoServiceProvider();
			System.Byte[] hash = System.Text.Encoding.ASCII.GetBytes(password);
			hash = csp.ComputeHash(hash);
			csp.Dispose();
			// The 16 digest bytes become a string through ASCII, one character per byte, so the
			// result is always 16 characters long.
			return System.Text.Encoding.ASCII.GetString(hash);
		}


		private void EnterPassword_Load(object sender, EventArgs e)
		{
			// Clearing on each load keeps a reshown dialog from showing the previous entry.
			PasswordTextbox.Text = "";
			IForgotCheckbox.Visible = mShowIForgotCheckbox;
		}

		public void ShowIncorrectPasswordMessage()
		{
			MessageBox.Show("Incorrect password entered", "Password error", MessageBoxButtons.OK,
				MessageBoxIcon.Hand);
		}
    }
}
