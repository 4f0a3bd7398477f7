using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ServiceProcess;
using System.IO;
using System.Security.AccessControl;
using System.Threading;
using System.Globalization;
using DDNS_Update.Classes;

namespace DDNS_Update
{
    public partial class frmDDNS : Form
    {
        #region Variables...
        private ServiceController m_Controller;
        private Address m_Address;
        private Settings m_Settings;
        #endregion
        #region Form...
        /// <summary>
        /// Constructor ...
        /// </summary>
        public frmDDNS()
        {
            //show a splash screen live ...
            frmSplash splash = new frmSplash();
            this.Hide();
            splash.Show();
            Application.DoEvents();
            //initial form components ...
            InitializeComponent();
            //do initialization ...
            initialize();
            //close splash screen ...
            splash.Hide();
            //hide this form ...
            this.Hide();
        }
        private void initialize()
        {
            try
            {
                // add security to files for the service's account ...
                AddFileSecurity(Application.StartupPath + @"\XML\Accounts.xml", @"NT AUTHORITY\NETWORK SERVICE",
                FileSystemRights.Modify, AccessControlType.Allow);
                AddFileSecurity(Application.StartupPath + @"\XML\History.xml", @"NT AUTHORITY\NETWORK SERVICE",
                FileSystemRights.Modify, AccessControlType.Allow);
                AddFileSecurity(Application.StartupPath + @"\XML\Settings.xml", @"NT AUTHORITY\NETWORK SERVICE",
                FileSystemRights.Read, AccessControlType.Allow);
                //get the settings from the settings file ...
                m_Settings = new Settings();
                //add all settings to the form ...
                SetSettings();
                //create a DNS object ...
                m_Address = new Address(m_Settings);
                //add Accounts to the form ..
                SetAccounts();
                //refresh the ip address of the router ...
                bool val = m_Address.refresh();
                // do defaults ...
                SetStatus();
                string status = m_Controller.Status.ToString();
                //on error add the error ...
                if (!val)
                {
                    lblStatusError.Text = m_Address.ErrorMessage[0];
                    status = m_Controller.Status.ToString();
                    if (status == "Running")
                    {
                        m_Controller.Stop();
                    }
                    SetStatus();
                }
                else
                {

                    //set the ip address ...
                    lblCurrentIP.Text = m_Address.IP;
                    //set the tray tool tip to the ip address ...
                    notifyIcon.Text = "DDNS : " + lblCurrentIP.Text;
                    //create a service controller ...
                    m_Controller = new ServiceController();
                    //set the service details ...
                    m_Controller.MachineName = ".";
                    m_Controller.ServiceName = "DDNSUPDATE";
                    //get the service status ...
                    status = m_Controller.Status.ToString();
                    //start the timer to update the ip address every so often...
                    timer.Start();
                    //if the service is not running ...
                    if (status == "Stopped")
                    {
                        //start it ...
                        m_Controller.Start();
                    }
                    //do default form settings ...
                    SetStatus();
                    //remove any error ...
                    lblStatusError.Text = "";
                }
            }
            catch (Exception ex)
            {
                //show what error if any occurs ...
                lblStatusError.Text = ex.ToString();
            }
        }

        /// <summary>
        /// Add security to an xml file ...
        /// </summary>
        /// <param name="fileName">name of file with path</param>
        /// <param name="account">User to assign rights to ...</param>
        /// <param name="rights">What sort of rights are to be assigned ...</param>
        /// <param name="controlType">Allow or Deny</param>
        private void AddFileSecurity(string fileName, string account,
            FileSystemRights rights, AccessControlType controlType)
        {
            FileSecurity fSecurity = File.GetAccessControl(fileName);
            fSecurity.AddAccessRule(new FileSystemAccessRule(account, rights, controlType));
            File.SetAccessControl(fileName, fSecurity);
        }
        #endregion
        /// <summary>
        /// Set the users setting on the form ...
        /// </summary>
        private void SetSettings()
        {
            //set the check box for proxy settings ...
            chkProxyActive.Checked = m_Settings.UseProxy;
            //if it is checked...
            grpProxy.Enabled = chkProxyActive.Checked;
            //enable the proxy settings box ...
            if (chkProxyActive.Checked)
            {
                //set the values ...
                txtSettingsDomainName.Text = m_Settings.DomainName;
                txtSettingsUsername.Text = m_Settings.UserName;
                txtSettingsPassword.Text = m_Settings.Password;
                txtAddress.Text = m_Settings.ProxyAddress;
                txtPort.Text = m_Settings.Port;
            }
            //if there is values then write it ...
            if (m_Settings.UpdateIntervals != 0)
            {
                txtInterval.Text = m_Settings.UpdateIntervals.ToString();
            }
            else //otherwise put it as 1/2 hr ...
            {
                txtInterval.Text = "1800000";
            }
        }
        /// <summary>
        /// Set the accounts of all accounts in accounts file...
        /// </summary>
        private void SetAccounts()
        {
            //  Create a ColumnHeaders for number, domain name and the username ...
            ColumnHeader accountGuid = new ColumnHeader();
            accountGuid.Text = "#";
            ColumnHeader domainName = new ColumnHeader();
            domainName.Text = "Domain Name";
            ColumnHeader username = new ColumnHeader();
            username.Text = "User Name";

            //Set the widths of the columns
            accountGuid.Width = 25;
            domainName.Width = 120;
            username.Width = 90;

            //Clear all items and columns 
            lstAccounts.Columns.Clear();
            lstAccounts.Items.Clear();

            //Populate the ListView with the Colunm Headers and ListViewItems
            lstAccounts.Columns.AddRange(new ColumnHeader[] { accountGuid, domainName, username });
            //add the account information ...
            for (int count = 0; count < m_Address.Accounts.Count; count++)
            {
                //create a new list view line item ...
                ListViewItem item = new ListViewItem(new string[]{
                    m_Address.Accounts[count].AccountGuid,
                    m_Address.Accounts[count].DomainName,
                    m_Address.Accounts[count].UserName});
                //add it to the list ...
                lstAccounts.Items.Add(item);
            }
            //set all the service providers ...
            cboServiceProvider.Items.Clear();
            //add the selection prompt ...
            cboServiceProvider.Items.Add("<--Please Select-->");
            //populate the combo box with the service providers ...

            for (int count = 0; count < m_Address.DNSServices.ServiceProviderKeys.Count; count++)
            {
                cboServiceProvider.Items.Add(m_Address.DNSServices.ServiceProviderKeys[count.ToString()]);
            }



            //set to the first item ...
            cboServiceProvider.SelectedIndex = 0;
        }

        /// <summary>
        /// Set the accounts of all accounts in accounts file...
        /// </summary>
        private void SetAccounts(int index)
        {
            //  Create a ColumnHeaders for number, domain name and the username ...
            ColumnHeader accountGuid = new ColumnHeader();
            accountGuid.Text = "#";
            ColumnHeader domainName = new ColumnHeader();
            domainName.Text = "Domain Name";
            ColumnHeader username = new ColumnHeader();
            username.Text = "User Name";

            //Set the widths of the columns
            accountGuid.Width = 25;
            domainName.Width = 120;
            username.Width = 90;

            //Clear all items and columns 
            lstAccounts.Columns.Clear();
            lstAccounts.Items.Clear();

            //Populate the ListView with the Colunm Headers and ListViewItems
            lstAccounts.Columns.AddRange(new ColumnHeader[] { accountGuid, domainName, username });
            //add the account information ...
            for (int count = 0; count < m_Address.Accounts.Count; count++)
            {
                //create a new list view line item ...
                ListViewItem item = new ListViewItem(new string[]{
                    m_Address.Accounts[count].AccountGuid,
                    m_Address.Accounts[count].DomainName,
                    m_Address.Accounts[count].UserName});
                //add it to the list ...
                lstAccounts.Items.Add(item);
            }
            //set all the service providers ...
            cboServiceProvider.Items.Clear();
            //add the selection prompt ...
            cboServiceProvider.Items.Add("<--Please Select-->");
            //populate the combo box with the service providers ...

            for (int count = 0; count < m_Address.DNSServices.ServiceProviderKeys.Count; count++)
            {
                cboServiceProvider.Items.Add(m_Address.DNSServices.ServiceProviderKeys[count.ToString()]);
            }



            //set to the given item ...
            cboServiceProvider.SelectedIndex = index;
        }

        /// <summary>
        /// Set the status of the service and the start and stop buttons ...
        /// </summary>
        private void SetStatus()
        {
            Thread.Sleep(1000);
            //Set up the new services control ...
            m_Controller = new ServiceController();
            m_Controller.MachineName = ".";
            m_Controller.ServiceName = "DDNSUPDATE";
            //get the status of the service ...
            string status = m_Controller.Status.ToString();
            // set stop to disabled to start to enabled ...
            if (status == "Stopped")
            {
                btnStop.Enabled = false;
                btnStart.Enabled = true;
            }
            else if (status == "Running")
            {
                btnStop.Enabled = true;
                btnStart.Enabled = false;
            }
        }

        /// <summary>
        /// Start the service ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                //set form defaults ...
                bool val = m_Address.refresh();
                SetStatus();
                if (!val)
                {
                    lblStatusError.Text = m_Address.ErrorMessage[0];
                    return;
                }
                // set the service ...
                m_Controller = new ServiceController();
                m_Controller.MachineName = ".";
                m_Controller.ServiceName = "DDNSUPDATE";
                //start it ...
                m_Controller.Start();
                //set the buttons ...
                SetStatus();
                //remove errors ...
                lblStatusError.Text = "";
            }
            catch (Exception ex)
            {
                //show exceptions ...
                lblStatusError.Text = ex.ToString();
            }
        }

        /// <summary>
        /// Update the IP address of the router with its registered DNS ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            //show wait cursor ...
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
                //refresh the ip address ...
                bool val = m_Address.refresh();
                //on error get out ...
                if (!val)
                {
                    lblStatusError.Text = m_Address.ErrorMessage[0];
                    Cursor = Cursors.Default;
                    return;
                }

                //else update the ip address ...
                val = m_Address.update();
                // remove errors from label ...
                lblStatusError.Text = "";
                //on error show them ...
                if (!val)
                {
                    for (int count = 0; count < m_Address.ErrorMessage.Count; count++)
                    {
                        lblStatusError.Text += m_Address.ErrorMessage[count] + "\n";
                    }
                }
                else //else set the ip address ...
                {
                    lblStatusError.Text = "";
                    lblCurrentIP.Text = m_Address.IP;
                    notifyIcon.Text = "DDNS : " + m_Address.IP;
                }
            }
            catch (Exception ex)
            {
                //show error ...
                lblStatusError.Text = ex.Message;
                //set mouse to default ...
                Cursor = Cursors.Default;
            }
            //set mouse to default ...
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stop the service ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                //stop the service ...
                m_Controller.Stop();
                //set the buttons ...
                SetStatus();
                //clear any errors ...
                lblStatusError.Text = "";
            }
            catch (Exception ex)
            {
                //show any errors ...
                lblStatusError.Text = ex.ToString();
            }
        }

        /// <summary>
        /// Enable or disable proxy settings ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkProxyActive_CheckedChanged(object sender, EventArgs e)
        {
            //enabled or disabled ...
            grpProxy.Enabled = chkProxyActive.Checked;
            //fill in if enabled ...
            if (chkProxyActive.Checked)
            {
                //set the values ...
                txtSettingsDomainName.Text = m_Settings.DomainName;
                txtSettingsUsername.Text = m_Settings.UserName;
                txtSettingsPassword.Text = m_Settings.Password;
                txtAddress.Text = m_Settings.ProxyAddress;
                txtPort.Text = m_Settings.Port;
            }
        }

        /// <summary>
        /// Save the new settings ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //make sure value is a number ...
            if (!isNumeric(txtInterval.Text, NumberStyles.Number))
            {
                lblSettingsError.Text = "Interval is not a valid number.";
                return;
            }
            //make sure value is a whole number ...
            int interval;
            if (!int.TryParse(txtInterval.Text, out interval))
            {
                lblSettingsError.Text = "Interval is not a valid number.";
                return;
            }
            //make sure it is not less that 5 minute ...
            if (interval < 300000)
            {
                lblSettingsError.Text = "Interval can not be less than 5 minutes.";
                return;
            }
            //set cursor to wait ...
            Cursor = Cursors.WaitCursor;
            //remove visual errors ...
            lblTestSettings.Text = "";
            lblSettingsError.Text = "";
            try
            {
                // stop service ...
                string status = m_Controller.Status.ToString();
                if (status == "Running")
                {
                    m_Controller.Stop();
                    m_Controller.WaitForStatus(ServiceControllerStatus.Stopped);
                    SetStatus();
                }

                //save the values ...
                m_Settings.save(txtSettingsUsername.Text, txtSettingsDomainName.Text, txtSettingsPassword.Text,
                    txtInterval.Text, txtPort.Text, txtAddress.Text, chkProxyActive.Checked);
                //fill in the form ...
                m_Settings = new Settings();
                m_Address = new Address(m_Settings);
                //refresh ip address ...
                bool val = m_Address.refresh();
                //on error show it ...
                if (!val)
                {
                    //stop service ...
                    status = m_Controller.Status.ToString();
                    if (status == "Running")
                    {
                        m_Controller.Stop();
                    }
                    SetStatus();
                    lblSettingsError.Text = m_Address.ErrorMessage[0];
                    lblStatusError.Text = m_Address.ErrorMessage[0];
                }
                else //no error remove them ...
                {
                    lblStatusError.Text = "";
                    //restart service ...
                    status = m_Controller.Status.ToString();
                    if (status == "Stopped")
                    {
                        m_Controller.Start();
                        SetStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                //restore cursor ...
                Cursor = Cursors.Default;
                //show any exceptions ...
                lblSettingsError.Text = ex.Message;
            }
            //restore cursor ...
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hide the form ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_Click(object sender, EventArgs e)
        {
            //hide it ...
            Hide();
        }

        /// <summary>
        /// Select a account ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            //set cursor to wait ...
            Cursor = Cursors.WaitCursor;
            //no items selected ...
            if (lstAccounts.SelectedIndices.Count == 0)
            {
                Cursor = Cursors.Default;
                return;
            }
            // get selected item ...
            int index = lstAccounts.SelectedIndices[0];
            //set the values ...
            txtUserName.Text = m_Address.Accounts[index].UserName;
            txtDomainName.Text = m_Address.Accounts[index].DomainName;
            txtAccountsPassword.Text = m_Address.Accounts[index].Password;
            chkActive.Checked = m_Address.Accounts[index].IsActive;
            lblAccountIP.Text = m_Address.Accounts[index].CurrentIP;
            // set the service provider ...
            cboServiceProvider.SelectedItem = m_Address.Accounts[index].ServiceProvider;
            Cursor = Cursors.Default;



        }

        /// <summary>
        /// Delete the selected account ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
 
            //nothing selcted ...
            if (lstAccounts.SelectedIndices.Count == 0)
            {
                lblAccountsError.Text = "Please select a account to delete.";
                Cursor = Cursors.Default;
                return;
            }
            //confirm deletion ...
            if (System.Windows.Forms.MessageBox.Show(this, " Remove Account ",
                "Confirm delete", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                //show busy cursor ...
                Cursor = Cursors.WaitCursor;
                //set form details ...
                lblAccountInfo.Text = "";
                lblAccountsError.Text = "";
                try
                {

                    //stop the service ...
                    string status = m_Controller.Status.ToString();
                    if (status == "Running")
                    {
                        m_Controller.Stop();
                        m_Controller.WaitForStatus(ServiceControllerStatus.Stopped);
                        SetStatus();
                    }
                    //delete it ...
                    m_Address.deleteAccount(lstAccounts.SelectedIndices[0]);
                    //refresh account list ...
                    m_Address = new Address(m_Settings);
                    SetAccounts();
                    //start service ...
                    m_Controller.Start();
                    SetStatus();
                    //remove error ...
                    lblAccountsError.Text = "";
                    //show results ...
                    lblAccountInfo.Text = "Account Deleted.";
                }
                catch (Exception ex)
                {
                    //restore cursor ...
                    Cursor = Cursors.Default;
                    //show error ...
                    lblAccountsError.Text = ex.Message;
                }
                

            }
            //restore cursor ...
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Update the current selected account ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdateRecord_Click(object sender, EventArgs e)
        {
            //wait cursor ...
            Cursor = Cursors.WaitCursor;
            //set form details ...
            lblAccountInfo.Text = "";
            lblAccountsError.Text = "";
            lblHistoryError.Text = "";
            try
            {
                //check that the service provider is selected ...
                if (cboServiceProvider.SelectedIndex == 0)
                {
                    lblAccountsError.Text = "Please select a service provider.";
                    Cursor = Cursors.Default;
                    return;

                }
                //check that they have selected a account to update ...
                if (lstAccounts.SelectedIndices.Count == 0)
                {
                    lblAccountsError.Text = "Please select a account to update.";
                    Cursor = Cursors.Default;
                    return;

                }
                //stop the service ...
                string status = m_Controller.Status.ToString();
                if (status == "Running")
                {
                    m_Controller.Stop();
                    m_Controller.WaitForStatus(ServiceControllerStatus.Stopped);
                    SetStatus();
                }
                //update the account ...
                m_Address.updateAccount(txtUserName.Text, txtDomainName.Text,
                        txtAccountsPassword.Text, lstAccounts.SelectedIndices[0], chkActive.Checked, cboServiceProvider.SelectedItem.ToString(),
                        lstAccounts.Items[lstAccounts.SelectedIndices[0]].SubItems[0].Text, lblAccountIP.Text);
                //start service ...
                m_Controller.Start();
                SetStatus();
                //refresh address ...
                m_Address = new Address(m_Settings);
                SetAccounts(cboServiceProvider.SelectedIndex);
                //no errors ...
                lblAccountsError.Text = "";
                //show result ...
                lblAccountInfo.Text = "Update Successful.";

            }
            catch (Exception ex)
            {
                //set cursor to default ...
                Cursor = Cursors.Default;
                //show errors ...
                lblAccountsError.Text = ex.Message;
            }
            //set cursor to default ...
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Create new account ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            //wait cursor ...
            Cursor = Cursors.WaitCursor;
            //Clear errors ...
            lblAccountInfo.Text = "";
            lblAccountsError.Text = "";
            try
            {
                //check that the service provider is selected ...
                if (cboServiceProvider.SelectedIndex == 0)
                {
                    lblAccountsError.Text = "Please select a service provider.";
                    Cursor = Cursors.Default;
                    return;

                }
                //stop the service ...
                string status = m_Controller.Status.ToString();
                if (status == "Running")
                {
                    m_Controller.Stop();
                    m_Controller.WaitForStatus(ServiceControllerStatus.Stopped);
                    SetStatus();
                }
                //create new account ...
                bool val = m_Address.newAccount(txtUserName.Text, txtDomainName.Text,
                    txtAccountsPassword.Text, chkActive.Checked,
                    cboServiceProvider.SelectedItem.ToString());
                //start service ...
                m_Controller.Start();
                SetStatus();
                //if there is errors ...
                if (!val) { lblAccountsError.Text = m_Address.ErrorMessage[0]; }
                //else show results ...
                else { lblAccountInfo.Text = "New Account Added."; }
                //refresh account list ...
                m_Address = new Address(m_Settings);
                SetAccounts(cboServiceProvider.SelectedIndex);

            }
            catch (Exception ex)
            {
                //restore cursor ...
                Cursor = Cursors.Default;
                //show errors ...
                lblAccountsError.Text = ex.Message;
            }
            //restore cursor ...
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Test the settings ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            //save them ...
            btnSave_Click(null, null);
            //show busy cursor ...
            Cursor = Cursors.WaitCursor;
            //remove errors and test mesg ...
            lblTestSettings.Text = "";
            //a refused or failed save is not tested ...
            if (lblSettingsError.Text != "")
            {
                Cursor = Cursors.Default;
                return;
            }
            //refresh the ip address ...
            bool val = m_Address.refresh();
            //on error show the error ...
            if (!val)
            {
                lblSettingsError.Text = m_Address.ErrorMessage[0];
            }
            else
            {
                // no erro shw the results ...
                lblTestSettings.Text = "Successful.";
                lblCurrentIP.Text = m_Address.IP;
                notifyIcon.Text = "DDNS : " + m_Address.IP;
                lblStatusError.Text = "";
            }
            //restore cursor ...
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Catch the selected tab index for history to down load the history when selected ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControls_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                if (tabControl.SelectedTab.Text == "IP History")
                {
                    //if the history is busy skipp this ...
                    if(!m_Address.IsHistoryBusy)
                    {
                        //set the progress bar ...
                        pgbHistory.Visible = true;
                        btnClearHistory.Text = "Stop";
                        lblHistoryError.ForeColor = SystemColors.HotTrack;
                        lblHistoryError.Text = "Retrieving history list...";
                        //show history ...
                        m_Address.getHistory(ref lstHistory, ref pgbHistory);
                        btnClearHistory.Text = "Clear History";
                        lblHistoryError.Text = "";
                        pgbHistory.Value = 0;
                        pgbHistory.Visible = false;
                        btnClearHistory.Enabled = true;
                        lblHistoryError.Text = "";
                        lblHistoryError.ForeColor = Color.Red;

                        m_Address.IsHistoryBusy = false;
                    }
                }
            }
            catch (Exception ex)
            {
                lblHistoryError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clear the history or stop the ping ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            try
            {
                //show progress bar ...
                if (btnClearHistory.Text != "Stop")
                {
                    pgbHistory.Visible = true;
                    lblHistoryError.Text = "";
                    //clear the history ...
                    m_Address.clearHistory();
                    //refresh it ...
                    m_Address.getHistory(ref lstHistory, ref pgbHistory);
                    m_Address.IsHistoryBusy = false;
                }
                else //stop the thread ...
                {
                    //stop the history retrieval ...
                    m_Address.Stop();
                    btnClearHistory.Text = "Clear History";
                    m_Address.IsHistoryBusy = false;
                }
            }
            catch (Exception ex)
            {
                //show errors ...
                lblHistoryError.Text = ex.Message;
            }
            //hide progress bar ...
            pgbHistory.Visible = false;
        }

        /// <summary>
        /// Open the form from the tray ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //Show the main form
            Show();
            //Redraw form
            Select();
            //dsiplay the form normal state ...
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// hide the form when the form is minimised ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDDNS_Resize(object sender, EventArgs e)
        {
            //if the form is in a minimised state ...
            if (FormWindowState.Minimized == this.WindowState)
            {
                //hide it ...
                this.Hide();
            }
        }

        /// <summary>
        /// Check that the value is a number ...
        /// </summary>
        /// <param name="val"></param>
        /// <param name="NumberStyle"></param>
        /// <returns></returns>
        public bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
        {

            Double result;
            return Double.TryParse(val, NumberStyle,CultureInfo.CurrentCulture, out result);

        }

        /// <summary>
        /// Do this everytime the timer counter expires ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            //get the settings from the settings file ...
            m_Settings = new Settings();
            //add all settings to the form ...
            SetSettings();
            //create a DNS object ...
            m_Address = new Address(m_Settings);
            //add Accounts to the form ..
            SetAccounts();
            bool val = m_Address.refresh();
            if (!val)
            {
                lblStatusError.Text = m_Address.ErrorMessage[0];
                return;
            }
            //set the ip address ...
            lblCurrentIP.Text = m_Address.IP;
            //set the tray tool tip to the ip address ...
            notifyIcon.Text = "DDNS : " + m_Address.IP;
            m_Address.update();
        }

        private void frmDDNS_FormClosing(object sender, FormClosingEventArgs e)
        {
            //stop the threads from running ...
            if (m_Address != null)
            {
                m_Address.Stop();
            }
        }



    }
}
