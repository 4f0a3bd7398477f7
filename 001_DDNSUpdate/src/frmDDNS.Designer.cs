namespace DDNS_Update
{
    partial class frmDDNS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDDNS));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.lblStatusError = new System.Windows.Forms.Label();
            this.imgMain = new System.Windows.Forms.PictureBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblCurrentIP = new System.Windows.Forms.Label();
            this.lblCurrentIPDescription = new System.Windows.Forms.Label();
            this.tabAccounts = new System.Windows.Forms.TabPage();
            this.btnAccountsClose = new System.Windows.Forms.Button();
            this.lblAccountInfo = new System.Windows.Forms.Label();
            this.lblAccountsError = new System.Windows.Forms.Label();
            this.grpAccount = new System.Windows.Forms.GroupBox();
            this.lblIp = new System.Windows.Forms.Label();
            this.lblAccountIP = new System.Windows.Forms.Label();
            this.cboServiceProvider = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAccountsPassword = new System.Windows.Forms.Label();
            this.txtAccountsPassword = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.btnUpdateRecord = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtDomainName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblDomainName = new System.Windows.Forms.Label();
            this.lstAccounts = new System.Windows.Forms.ListView();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.lblTestSettings = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.BtnSettingsClose = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblSettingsError = new System.Windows.Forms.Label();
            this.lblIntervalInfo = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.grpProxy = new System.Windows.Forms.GroupBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtSettingsDomainName = new System.Windows.Forms.TextBox();
            this.txtSettingsUsername = new System.Windows.Forms.TextBox();
            this.txtSettingsPassword = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.chkProxyActive = new System.Windows.Forms.CheckBox();
            this.tabHistory = new System.Windows.Forms.TabPage();
            this.pgbHistory = new System.Windows.Forms.ProgressBar();
            this.lblHistoryError = new System.Windows.Forms.Label();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.btnHistoryClose = new System.Windows.Forms.Button();
            this.lstHistory = new System.Windows.Forms.ListView();
            this.tabInformation = new System.Windows.Forms.TabPage();
            this.brwRss = new System.Windows.Forms.WebBrowser();
            this.lblCreated = new System.Windows.Forms.Label();
            this.lblFree = new System.Windows.Forms.Label();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMain)).BeginInit();
            this.tabAccounts.SuspendLayout();
            this.grpAccount.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.grpProxy.SuspendLayout();
            this.tabHistory.SuspendLayout();
            this.tabInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabStatus);
            this.tabControl.Controls.Add(this.tabAccounts);
            this.tabControl.Controls.Add(this.tabSettings);
            this.tabControl.Controls.Add(this.tabHistory);
            this.tabControl.Controls.Add(this.tabInformation);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(581, 441);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControls_SelectedIndexChanged);
            // 
            // tabStatus
            // 
            this.tabStatus.Controls.Add(this.lblStatusError);
            this.tabStatus.Controls.Add(this.imgMain);
            this.tabStatus.Controls.Add(this.btnStop);
            this.tabStatus.Controls.Add(this.btnUpdate);
            this.tabStatus.Controls.Add(this.btnStart);
            this.tabStatus.Controls.Add(this.lblCurrentIP);
            this.tabStatus.Controls.Add(this.lblCurrentIPDescription);
            this.tabStatus.Location = new System.Drawing.Point(4, 22);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatus.Size = new System.Drawing.Size(573, 415);
            this.tabStatus.TabIndex = 0;
            this.tabStatus.Text = "Current Status";
            this.tabStatus.UseVisualStyleBackColor = true;
            // 
            // lblStatusError
            // 
            this.lblStatusError.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusError.ForeColor = System.Drawing.Color.Red;
            this.lblStatusError.Location = new System.Drawing.Point(8, 311);
            this.lblStatusError.Name = "lblStatusError";
            this.lblStatusError.Size = new System.Drawing.Size(557, 96);
            this.lblStatusError.TabIndex = 8;
            // 
            // imgMain
            // 
            this.imgMain.Image = global::DDNS_Update.Properties.Resources.software_illustration;
            this.imgMain.Location = new System.Drawing.Point(170, 72);
            this.imgMain.Name = "imgMain";
            this.imgMain.Size = new System.Drawing.Size(395, 236);
            this.imgMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgMain.TabIndex = 7;
            this.imgMain.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.Location = new System.Drawing.Point(8, 143);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(156, 65);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "Stop Service";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdate.Location = new System.Drawing.Point(8, 214);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(156, 65);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "Update IP Now";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnStart
            // 
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.Location = new System.Drawing.Point(8, 72);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(156, 65);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Start Service";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblCurrentIP
            // 
            this.lblCurrentIP.AutoSize = true;
            this.lblCurrentIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentIP.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblCurrentIP.Location = new System.Drawing.Point(267, 20);
            this.lblCurrentIP.Name = "lblCurrentIP";
            this.lblCurrentIP.Size = new System.Drawing.Size(98, 31);
            this.lblCurrentIP.TabIndex = 2;
            this.lblCurrentIP.Text = "0.0.0.0";
            // 
            // lblCurrentIPDescription
            // 
            this.lblCurrentIPDescription.AutoSize = true;
            this.lblCurrentIPDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentIPDescription.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblCurrentIPDescription.Location = new System.Drawing.Point(101, 20);
            this.lblCurrentIPDescription.Name = "lblCurrentIPDescription";
            this.lblCurrentIPDescription.Size = new System.Drawing.Size(160, 31);
            this.lblCurrentIPDescription.TabIndex = 0;
            this.lblCurrentIPDescription.Text = "Current IP : ";
            // 
            // tabAccounts
            // 
            this.tabAccounts.Controls.Add(this.btnAccountsClose);
            this.tabAccounts.Controls.Add(this.lblAccountInfo);
            this.tabAccounts.Controls.Add(this.lblAccountsError);
            this.tabAccounts.Controls.Add(this.grpAccount);
            this.tabAccounts.Controls.Add(this.lstAccounts);
            this.tabAccounts.Location = new System.Drawing.Point(4, 22);
            this.tabAccounts.Name = "tabAccounts";
            this.tabAccounts.Padding = new System.Windows.Forms.Padding(3);
            this.tabAccounts.Size = new System.Drawing.Size(573, 415);
            this.tabAccounts.TabIndex = 1;
            this.tabAccounts.Text = "Accounts";
            this.tabAccounts.UseVisualStyleBackColor = true;
            // 
            // btnAccountsClose
            // 
            this.btnAccountsClose.Location = new System.Drawing.Point(489, 284);
            this.btnAccountsClose.Name = "btnAccountsClose";
            this.btnAccountsClose.Size = new System.Drawing.Size(75, 23);
            this.btnAccountsClose.TabIndex = 8;
            this.btnAccountsClose.Text = "Close";
            this.btnAccountsClose.UseVisualStyleBackColor = true;
            this.btnAccountsClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // lblAccountInfo
            // 
            this.lblAccountInfo.AutoSize = true;
            this.lblAccountInfo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAccountInfo.Location = new System.Drawing.Point(271, 285);
            this.lblAccountInfo.Name = "lblAccountInfo";
            this.lblAccountInfo.Size = new System.Drawing.Size(0, 21);
            this.lblAccountInfo.TabIndex = 8;
            // 
            // lblAccountsError
            // 
            this.lblAccountsError.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountsError.ForeColor = System.Drawing.Color.Red;
            this.lblAccountsError.Location = new System.Drawing.Point(6, 310);
            this.lblAccountsError.Name = "lblAccountsError";
            this.lblAccountsError.Size = new System.Drawing.Size(561, 102);
            this.lblAccountsError.TabIndex = 7;
            // 
            // grpAccount
            // 
            this.grpAccount.Controls.Add(this.lblIp);
            this.grpAccount.Controls.Add(this.lblAccountIP);
            this.grpAccount.Controls.Add(this.cboServiceProvider);
            this.grpAccount.Controls.Add(this.label1);
            this.grpAccount.Controls.Add(this.lblAccountsPassword);
            this.grpAccount.Controls.Add(this.txtAccountsPassword);
            this.grpAccount.Controls.Add(this.btnDelete);
            this.grpAccount.Controls.Add(this.chkActive);
            this.grpAccount.Controls.Add(this.btnUpdateRecord);
            this.grpAccount.Controls.Add(this.btnAddNew);
            this.grpAccount.Controls.Add(this.txtUserName);
            this.grpAccount.Controls.Add(this.txtDomainName);
            this.grpAccount.Controls.Add(this.lblUserName);
            this.grpAccount.Controls.Add(this.lblDomainName);
            this.grpAccount.Location = new System.Drawing.Point(259, 6);
            this.grpAccount.Name = "grpAccount";
            this.grpAccount.Size = new System.Drawing.Size(306, 272);
            this.grpAccount.TabIndex = 9;
            this.grpAccount.TabStop = false;
            this.grpAccount.Text = "Acount Details";
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(27, 212);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(69, 13);
            this.lblIp.TabIndex = 15;
            this.lblIp.Text = "Account IP : ";
            // 
            // lblAccountIP
            // 
            this.lblAccountIP.AutoSize = true;
            this.lblAccountIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountIP.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAccountIP.Location = new System.Drawing.Point(99, 211);
            this.lblAccountIP.Name = "lblAccountIP";
            this.lblAccountIP.Size = new System.Drawing.Size(0, 15);
            this.lblAccountIP.TabIndex = 10;
            // 
            // cboServiceProvider
            // 
            this.cboServiceProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServiceProvider.FormattingEnabled = true;
            this.cboServiceProvider.Location = new System.Drawing.Point(102, 17);
            this.cboServiceProvider.Name = "cboServiceProvider";
            this.cboServiceProvider.Size = new System.Drawing.Size(182, 21);
            this.cboServiceProvider.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Service Provider : ";
            // 
            // lblAccountsPassword
            // 
            this.lblAccountsPassword.AutoSize = true;
            this.lblAccountsPassword.Location = new System.Drawing.Point(34, 146);
            this.lblAccountsPassword.Name = "lblAccountsPassword";
            this.lblAccountsPassword.Size = new System.Drawing.Size(62, 13);
            this.lblAccountsPassword.TabIndex = 12;
            this.lblAccountsPassword.Text = "Password : ";
            // 
            // txtAccountsPassword
            // 
            this.txtAccountsPassword.Location = new System.Drawing.Point(102, 143);
            this.txtAccountsPassword.Name = "txtAccountsPassword";
            this.txtAccountsPassword.PasswordChar = '*';
            this.txtAccountsPassword.Size = new System.Drawing.Size(182, 20);
            this.txtAccountsPassword.TabIndex = 3;
            this.txtAccountsPassword.UseSystemPasswordChar = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(6, 243);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(102, 179);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(56, 17);
            this.chkActive.TabIndex = 4;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // btnUpdateRecord
            // 
            this.btnUpdateRecord.Location = new System.Drawing.Point(118, 243);
            this.btnUpdateRecord.Name = "btnUpdateRecord";
            this.btnUpdateRecord.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateRecord.TabIndex = 5;
            this.btnUpdateRecord.Text = "Update";
            this.btnUpdateRecord.UseVisualStyleBackColor = true;
            this.btnUpdateRecord.Click += new System.EventHandler(this.btnUpdateRecord_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new System.Drawing.Point(225, 243);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(75, 23);
            this.btnAddNew.TabIndex = 7;
            this.btnAddNew.Text = "Add New";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(102, 101);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(182, 20);
            this.txtUserName.TabIndex = 2;
            // 
            // txtDomainName
            // 
            this.txtDomainName.Location = new System.Drawing.Point(103, 57);
            this.txtDomainName.Name = "txtDomainName";
            this.txtDomainName.Size = new System.Drawing.Size(181, 20);
            this.txtDomainName.TabIndex = 1;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(27, 104);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(69, 13);
            this.lblUserName.TabIndex = 11;
            this.lblUserName.Text = "User Name : ";
            // 
            // lblDomainName
            // 
            this.lblDomainName.AutoSize = true;
            this.lblDomainName.Location = new System.Drawing.Point(13, 60);
            this.lblDomainName.Name = "lblDomainName";
            this.lblDomainName.Size = new System.Drawing.Size(83, 13);
            this.lblDomainName.TabIndex = 10;
            this.lblDomainName.Text = "Domain Name : ";
            // 
            // lstAccounts
            // 
            this.lstAccounts.FullRowSelect = true;
            this.lstAccounts.GridLines = true;
            this.lstAccounts.Location = new System.Drawing.Point(6, 6);
            this.lstAccounts.Name = "lstAccounts";
            this.lstAccounts.Size = new System.Drawing.Size(247, 301);
            this.lstAccounts.TabIndex = 0;
            this.lstAccounts.UseCompatibleStateImageBehavior = false;
            this.lstAccounts.View = System.Windows.Forms.View.Details;
            this.lstAccounts.SelectedIndexChanged += new System.EventHandler(this.lstAccounts_SelectedIndexChanged);
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.lblTestSettings);
            this.tabSettings.Controls.Add(this.btnSave);
            this.tabSettings.Controls.Add(this.BtnSettingsClose);
            this.tabSettings.Controls.Add(this.btnTest);
            this.tabSettings.Controls.Add(this.lblSettingsError);
            this.tabSettings.Controls.Add(this.lblIntervalInfo);
            this.tabSettings.Controls.Add(this.txtInterval);
            this.tabSettings.Controls.Add(this.lblInterval);
            this.tabSettings.Controls.Add(this.grpProxy);
            this.tabSettings.Controls.Add(this.chkProxyActive);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(573, 415);
            this.tabSettings.TabIndex = 2;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // lblTestSettings
            // 
            this.lblTestSettings.AutoSize = true;
            this.lblTestSettings.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTestSettings.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTestSettings.Location = new System.Drawing.Point(166, 286);
            this.lblTestSettings.Name = "lblTestSettings";
            this.lblTestSettings.Size = new System.Drawing.Size(0, 16);
            this.lblTestSettings.TabIndex = 12;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(394, 282);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // BtnSettingsClose
            // 
            this.BtnSettingsClose.Location = new System.Drawing.Point(475, 282);
            this.BtnSettingsClose.Name = "BtnSettingsClose";
            this.BtnSettingsClose.Size = new System.Drawing.Size(75, 23);
            this.BtnSettingsClose.TabIndex = 9;
            this.BtnSettingsClose.Text = "Close";
            this.BtnSettingsClose.UseVisualStyleBackColor = true;
            this.BtnSettingsClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(25, 282);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(135, 23);
            this.btnTest.TabIndex = 7;
            this.btnTest.Text = "Test Connection";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblSettingsError
            // 
            this.lblSettingsError.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingsError.ForeColor = System.Drawing.Color.Red;
            this.lblSettingsError.Location = new System.Drawing.Point(4, 308);
            this.lblSettingsError.Name = "lblSettingsError";
            this.lblSettingsError.Size = new System.Drawing.Size(561, 102);
            this.lblSettingsError.TabIndex = 8;
            // 
            // lblIntervalInfo
            // 
            this.lblIntervalInfo.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntervalInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblIntervalInfo.Location = new System.Drawing.Point(225, 216);
            this.lblIntervalInfo.Name = "lblIntervalInfo";
            this.lblIntervalInfo.Size = new System.Drawing.Size(325, 63);
            this.lblIntervalInfo.TabIndex = 10;
            this.lblIntervalInfo.Text = "Set the value in milliseconds -->                   1000 millisends is 1 second. Value cannot be less than 5 minutes (300000)";
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(117, 214);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(100, 20);
            this.txtInterval.TabIndex = 6;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(22, 217);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(89, 13);
            this.lblInterval.TabIndex = 17;
            this.lblInterval.Text = "Update Interval : ";
            // 
            // grpProxy
            // 
            this.grpProxy.Controls.Add(this.txtAddress);
            this.grpProxy.Controls.Add(this.txtSettingsDomainName);
            this.grpProxy.Controls.Add(this.txtSettingsUsername);
            this.grpProxy.Controls.Add(this.txtSettingsPassword);
            this.grpProxy.Controls.Add(this.txtPort);
            this.grpProxy.Controls.Add(this.lblPort);
            this.grpProxy.Controls.Add(this.label4);
            this.grpProxy.Controls.Add(this.label3);
            this.grpProxy.Controls.Add(this.label2);
            this.grpProxy.Controls.Add(this.lblAddress);
            this.grpProxy.Location = new System.Drawing.Point(25, 42);
            this.grpProxy.Name = "grpProxy";
            this.grpProxy.Size = new System.Drawing.Size(525, 141);
            this.grpProxy.TabIndex = 11;
            this.grpProxy.TabStop = false;
            this.grpProxy.Text = "Proxy Settings";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(111, 22);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(100, 20);
            this.txtAddress.TabIndex = 1;
            // 
            // txtSettingsDomainName
            // 
            this.txtSettingsDomainName.Location = new System.Drawing.Point(111, 50);
            this.txtSettingsDomainName.Name = "txtSettingsDomainName";
            this.txtSettingsDomainName.Size = new System.Drawing.Size(255, 20);
            this.txtSettingsDomainName.TabIndex = 3;
            // 
            // txtSettingsUsername
            // 
            this.txtSettingsUsername.Location = new System.Drawing.Point(111, 76);
            this.txtSettingsUsername.Name = "txtSettingsUsername";
            this.txtSettingsUsername.Size = new System.Drawing.Size(255, 20);
            this.txtSettingsUsername.TabIndex = 4;
            // 
            // txtSettingsPassword
            // 
            this.txtSettingsPassword.Location = new System.Drawing.Point(111, 106);
            this.txtSettingsPassword.Name = "txtSettingsPassword";
            this.txtSettingsPassword.PasswordChar = '*';
            this.txtSettingsPassword.Size = new System.Drawing.Size(255, 20);
            this.txtSettingsPassword.TabIndex = 5;
            this.txtSettingsPassword.UseSystemPasswordChar = true;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(266, 22);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 20);
            this.txtPort.TabIndex = 2;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(225, 25);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(35, 13);
            this.lblPort.TabIndex = 13;
            this.lblPort.Text = "Port : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Domain Name : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "User Name : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Password : ";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(22, 25);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(83, 13);
            this.lblAddress.TabIndex = 12;
            this.lblAddress.Text = "Proxy Address : ";
            // 
            // chkProxyActive
            // 
            this.chkProxyActive.AutoSize = true;
            this.chkProxyActive.Location = new System.Drawing.Point(25, 19);
            this.chkProxyActive.Name = "chkProxyActive";
            this.chkProxyActive.Size = new System.Drawing.Size(74, 17);
            this.chkProxyActive.TabIndex = 0;
            this.chkProxyActive.Text = "Use Proxy";
            this.chkProxyActive.UseVisualStyleBackColor = true;
            this.chkProxyActive.CheckedChanged += new System.EventHandler(this.chkProxyActive_CheckedChanged);
            // 
            // tabHistory
            // 
            this.tabHistory.Controls.Add(this.pgbHistory);
            this.tabHistory.Controls.Add(this.lblHistoryError);
            this.tabHistory.Controls.Add(this.btnClearHistory);
            this.tabHistory.Controls.Add(this.btnHistoryClose);
            this.tabHistory.Controls.Add(this.lstHistory);
            this.tabHistory.Location = new System.Drawing.Point(4, 22);
            this.tabHistory.Name = "tabHistory";
            this.tabHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tabHistory.Size = new System.Drawing.Size(573, 415);
            this.tabHistory.TabIndex = 3;
            this.tabHistory.Text = "IP History";
            this.tabHistory.UseVisualStyleBackColor = true;
            // 
            // pgbHistory
            // 
            this.pgbHistory.Location = new System.Drawing.Point(8, 288);
            this.pgbHistory.Name = "pgbHistory";
            this.pgbHistory.Size = new System.Drawing.Size(349, 23);
            this.pgbHistory.TabIndex = 10;
            this.pgbHistory.Visible = false;
            // 
            // lblHistoryError
            // 
            this.lblHistoryError.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHistoryError.ForeColor = System.Drawing.Color.Red;
            this.lblHistoryError.Location = new System.Drawing.Point(6, 323);
            this.lblHistoryError.Name = "lblHistoryError";
            this.lblHistoryError.Size = new System.Drawing.Size(561, 92);
            this.lblHistoryError.TabIndex = 9;
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.Location = new System.Drawing.Point(363, 288);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(120, 23);
            this.btnClearHistory.TabIndex = 3;
            this.btnClearHistory.Text = "Clear History";
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // btnHistoryClose
            // 
            this.btnHistoryClose.Location = new System.Drawing.Point(489, 288);
            this.btnHistoryClose.Name = "btnHistoryClose";
            this.btnHistoryClose.Size = new System.Drawing.Size(75, 23);
            this.btnHistoryClose.TabIndex = 2;
            this.btnHistoryClose.Text = "Close";
            this.btnHistoryClose.UseVisualStyleBackColor = true;
            this.btnHistoryClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // lstHistory
            // 
            this.lstHistory.FullRowSelect = true;
            this.lstHistory.GridLines = true;
            this.lstHistory.Location = new System.Drawing.Point(8, 6);
            this.lstHistory.Name = "lstHistory";
            this.lstHistory.Size = new System.Drawing.Size(557, 275);
            this.lstHistory.TabIndex = 1;
            this.lstHistory.UseCompatibleStateImageBehavior = false;
            this.lstHistory.View = System.Windows.Forms.View.Details;
            // 
            // tabInformation
            // 
            this.tabInformation.Controls.Add(this.brwRss);
            this.tabInformation.Controls.Add(this.lblCreated);
            this.tabInformation.Controls.Add(this.lblFree);
            this.tabInformation.Controls.Add(this.lblHeading);
            this.tabInformation.Controls.Add(this.lblCopyRight);
            this.tabInformation.Controls.Add(this.imgLogo);
            this.tabInformation.Location = new System.Drawing.Point(4, 22);
            this.tabInformation.Name = "tabInformation";
            this.tabInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tabInformation.Size = new System.Drawing.Size(573, 415);
            this.tabInformation.TabIndex = 4;
            this.tabInformation.Text = "Information";
            this.tabInformation.UseVisualStyleBackColor = true;
            // 
            // brwRss
            // 
            this.brwRss.Location = new System.Drawing.Point(11, 237);
            this.brwRss.MinimumSize = new System.Drawing.Size(20, 20);
            this.brwRss.Name = "brwRss";
            this.brwRss.Size = new System.Drawing.Size(554, 169);
            this.brwRss.TabIndex = 6;
            this.brwRss.Url = new System.Uri("http://www.brightfield.example/information/info.html", System.UriKind.Absolute);
            this.brwRss.WebBrowserShortcutsEnabled = false;
            // 
            // lblCreated
            // 
            this.lblCreated.Location = new System.Drawing.Point(254, 115);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(304, 38);
            this.lblCreated.TabIndex = 5;
            this.lblCreated.Text = "This is a Brightfield product and sould not be used for world domination.";
            // 
            // lblFree
            // 
            this.lblFree.AutoSize = true;
            this.lblFree.Location = new System.Drawing.Point(254, 48);
            this.lblFree.Name = "lblFree";
            this.lblFree.Size = new System.Drawing.Size(284, 13);
            this.lblFree.TabIndex = 3;
            this.lblFree.Text = "This is a free application and should not be sold to anyone.";
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(224, 6);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(276, 25);
            this.lblHeading.TabIndex = 2;
            this.lblHeading.Text = "Dynamic DNS Information";
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.AutoSize = true;
            this.lblCopyRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyRight.Location = new System.Drawing.Point(8, 220);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(102, 14);
            this.lblCopyRight.TabIndex = 1;
            this.lblCopyRight.Text = "Copyright. © 2009";
            // 
            // imgLogo
            // 
            this.imgLogo.Image = global::DDNS_Update.Properties.Resources.connect_dll_I28a1_0409;
            this.imgLogo.Location = new System.Drawing.Point(8, 6);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(240, 211);
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgLogo.TabIndex = 0;
            this.imgLogo.TabStop = false;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "DDNS Update Loading...";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // timer
            // 
            this.timer.Interval = 32400100;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmDDNS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 441);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDDNS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Brightfield Dynamic DNS Updater 1.03.03";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDDNS_FormClosing);
            this.Resize += new System.EventHandler(this.frmDDNS_Resize);
            this.tabControl.ResumeLayout(false);
            this.tabStatus.ResumeLayout(false);
            this.tabStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMain)).EndInit();
            this.tabAccounts.ResumeLayout(false);
            this.tabAccounts.PerformLayout();
            this.grpAccount.ResumeLayout(false);
            this.grpAccount.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.grpProxy.ResumeLayout(false);
            this.grpProxy.PerformLayout();
            this.tabHistory.ResumeLayout(false);
            this.tabInformation.ResumeLayout(false);
            this.tabInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabStatus;
        private System.Windows.Forms.TabPage tabAccounts;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TabPage tabHistory;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblCurrentIP;
        private System.Windows.Forms.Label lblCurrentIPDescription;
        private System.Windows.Forms.ListView lstAccounts;
        private System.Windows.Forms.GroupBox grpAccount;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblDomainName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtDomainName;
        private System.Windows.Forms.Label lblAccountInfo;
        private System.Windows.Forms.Label lblAccountsError;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Button btnUpdateRecord;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.GroupBox grpProxy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.CheckBox chkProxyActive;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtSettingsDomainName;
        private System.Windows.Forms.TextBox txtSettingsUsername;
        private System.Windows.Forms.TextBox txtSettingsPassword;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblIntervalInfo;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.Label lblTestSettings;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button BtnSettingsClose;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblSettingsError;
        private System.Windows.Forms.ListView lstHistory;
        private System.Windows.Forms.Button btnClearHistory;
        private System.Windows.Forms.Button btnHistoryClose;
        private System.Windows.Forms.Label lblHistoryError;
        private System.Windows.Forms.Button btnAccountsClose;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.PictureBox imgMain;
        private System.Windows.Forms.Label lblStatusError;
        private System.Windows.Forms.TextBox txtAccountsPassword;
        private System.Windows.Forms.Label lblAccountsPassword;
        private System.Windows.Forms.ComboBox cboServiceProvider;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabInformation;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.Label lblCreated;
        private System.Windows.Forms.Label lblFree;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label lblAccountIP;
        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.WebBrowser brwRss;
        private System.Windows.Forms.ProgressBar pgbHistory;
    }
}
