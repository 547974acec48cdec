/*
 * A login dialog that checks the typed user name and password against the stored users and, on a
 * match, opens the admin form and hides itself. The database connection is created lazily the
 * first time a query needs it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NHibernate;

namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmLogin : Form
    {
        private Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager _persistenceManager;
        /// <summary>
        /// Builds the native persistence manager on first access and reuses it for every later
        /// login attempt from this form.
        /// </summary>
        private Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager PersistenceManager
        {
            get
            {
                if (this._persistenceManager == null)
                {
                    Dorneno.Kcs.Core.Repository.PersistenceManager pm = new Dorneno.Kcs.Core.Repository.PersistenceManager();
                    this._persistenceManager = pm.NativePersistenceManager();
                }
                return this._persistenceManager;
            }
        }

        public frmLogin()
        {
            InitializeComponent();
        }

        #region Validate User Login
        private bool ValidateLogin()
        {
            bool isValid = false;

            // The user name is trimmed, so a name of only spaces counts as empty, but the password
            // is used exactly as typed.
            if (!string.IsNullOrEmpty(txtUserName.Text.Trim()) && !string.IsNullOrEmpty(txtPassword.Text))
            {
                // Both sides are upper-cased, so the user name matches regardless of case while
                // the password must match exactly.
                IQuery query = PersistenceManager.Session.CreateQuery("select u from Dorneno.Kcs.Users.Entities.User u where upper(u.LogOnName) = :UserName and u.LogOnPassword = :Password");
                query.SetParameter<string>("UserName", this.txtUserName.Text.Trim().ToUpperInvariant());
                // The stored password is compared with the output of Encrypt, so a row matches
                // only if Encrypt gives the same result for this text as it gave when the password
                // was stored.
                query.SetParameter<string>("Password", Dorneno.Kcs.Core.Global.Cryptographer.Encrypt(this.txtPassword.Text));
                query.SetTimeout(-1);
                IList<Dorneno.Kcs.Users.Entities.User> Result = query.List<Dorneno.Kcs.Users.Entities.User>();

                // Any matching row is enough to accept the login.
                if (Result != null && Result.Count > 0)
                {
                    isValid = true;
                }
                else
                {
                    MessageBox.Show("Login credential is invalid, please enter correct credential", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtUserName.Focus();
                }
            }
            else
            {
                MessageBox.Show("Please enter User Name and Password!!!", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUserName.Focus();
            }
            return isValid;
        }
        #endregion

        #region Controls Events

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (ValidateLogin())
            {
                frmAdmin _objFrmSetting = new frmAdmin();
                _objFrmSetting.Show();
                // The login form is hidden, not closed, once the admin form is showing.
                this.Hide();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel ends the whole application rather than just closing this dialog.
            Application.Exit();
        }
        #endregion
    }
}
