/*
 * Connects to the configured database, reports whether full-text search and memo-field conversion
 * are already in place, and lets the user upgrade the database or reschedule index population. The
 * constructor builds the shared App, stops on a connection error, hooks its status and progress
 * events, then calls ShowDatabaseDetails, which sets each action's enabled state from the database
 * flags. Both button handlers run their database work synchronously on the UI thread, relying on
 * Refresh and Application.DoEvents to repaint while it runs.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;

namespace EnableDatabaseFulltext
{
	public class frmEnableFtSearch : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblConnectionInfo;
		/// <summary>
		/// Shared context whose DataConn and DbFullText members supply every database fact and
		/// operation used here.
		/// </summary>
		private Dorneno.DornenoApp.App m_App;
		private System.Windows.Forms.Panel pnlOracle;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtCtxSysPassword;
		private System.Windows.Forms.Button btnUpgrade;
		private System.Windows.Forms.Label lblConvertMemo;
		private System.Windows.Forms.ProgressBar pgbMemo;
		private System.Windows.Forms.Label lblMemo;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.CheckBox chkSkipMemo;
		private System.Windows.Forms.Label txtSqlIncrementalSearch;
		private System.Windows.Forms.DateTimePicker dtStart;
		private System.Windows.Forms.DateTimePicker dtEnd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlSqlServerSchedule;
		private System.Windows.Forms.RadioButton rbRescheduleNow;
		private System.Windows.Forms.RadioButton rbRescheduleAfterIndexing;
		private System.Windows.Forms.Button btnReschedule;
		private System.Windows.Forms.CheckBox chkFullPopulation;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmEnableFtSearch(string[] args)
		{
			InitializeComponent();

			m_App = new App(App.GetQuanoBexIniPath(), App.ExtractParam(args, "env"));
			m_App.AddDornenoTraceListener("EnableFulltextIndex", System.IO.Path.GetDirectoryName(GetType().Assembly.Location));

			if (m_App.DataConn.DatabaseConnectionError)
			{
				MessageBox.Show(m_App.DataConn.DatabaseConnectionErrorMessage);
			    // Exit is called before any message loop exists, so Main checks the same error
			    // flag to skip Application.Run; returning keeps the rest of setup off a broken
			    // connection.
			    Application.Exit();
			    return;
			}
			// keep SQL tracing on until the tool finishes
			m_App.DataConn.TraceSqlExec = true;

			// Handlers must be attached before any upgrade call so status text and memo progress
			// reach the labels.
			m_App.DbFullText.DbFullTextStatus+=new Dorneno.DornenoApp.DbFullText.DbFullTextStatusEvent(DbFullText_DbFullTextStatus);
			m_App.DbFullText.DbFullTextProgress+=new Dorneno.DornenoApp.DbFullText.DbFullTextProgressEvent(DbFullText_DbFullTextProgress);

			ShowDatabaseDetails();

		    // Only Oracle shows the CTXSYS password, and only MSSQL2005 shows the schedule time
		    // pickers.
		    label2.Visible = m_App.DataConn.DbType == DbProvider.ORACLE;
			txtCtxSysPassword.Visible = m_App.DataConn.DbType == DbProvider.ORACLE;
			pnlSqlServerSchedule.Visible = m_App.DataConn.DbType == DbProvider.MSSQL2005;
			if (m_App.DbFullText.ShouldConvertMemoField)
			{
				chkSkipMemo.Visible = true;
				lblConvertMemo.Visible = true;
				pgbMemo.Visible = true;
				lblMemo.Visible = true;
			}
			else 
			{
				chkSkipMemo.Visible = false;
				lblConvertMemo.Visible = false;
				pgbMemo.Visible = false;
				lblMemo.Visible = false;
			}

		}

		private void DbFullText_DbFullTextStatus(object sender, string sStatus)
		{
			WriteStatus(sStatus);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEnableFtSearch));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblConnectionInfo = new System.Windows.Forms.Label();
			this.pnlOracle = new System.Windows.Forms.Panel();
			this.chkFullPopulation = new System.Windows.Forms.CheckBox();
			this.rbRescheduleNow = new System.Windows.Forms.RadioButton();
			this.rbRescheduleAfterIndexing = new System.Windows.Forms.RadioButton();
			this.btnReschedule = new System.Windows.Forms.Button();
			this.pnlSqlServerSchedule = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtSqlIncrementalSearch = new System.Windows.Forms.Label();
			this.dtEnd = new System.Windows.Forms.DateTimePicker();
			this.dtStart = new System.Windows.Forms.DateTimePicker();
			this.chkSkipMemo = new System.Windows.Forms.CheckBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblMemo = new System.Windows.Forms.Label();
			this.lblConvertMemo = new System.Windows.Forms.Label();
			this.pgbMemo = new System.Windows.Forms.ProgressBar();
			this.txtCtxSysPassword = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnUpgrade = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.pnlOracle.SuspendLayout();
			this.pnlSqlServerSchedule.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.lblConnectionInfo);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(432, 96);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Database Connection";
			// 
			// lblConnectionInfo
			// 
			this.lblConnectionInfo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.lblConnectionInfo.Location = new System.Drawing.Point(8, 16);
			this.lblConnectionInfo.Name = "lblConnectionInfo";
			this.lblConnectionInfo.Size = new System.Drawing.Size(416, 72);
			this.lblConnectionInfo.TabIndex = 0;
			// 
			// pnlOracle
			// 
			this.pnlOracle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.pnlOracle.BackColor = System.Drawing.Color.Transparent;
			this.pnlOracle.Controls.Add(this.chkFullPopulation);
			this.pnlOracle.Controls.Add(this.rbRescheduleNow);
			this.pnlOracle.Controls.Add(this.rbRescheduleAfterIndexing);
			this.pnlOracle.Controls.Add(this.btnReschedule);
			this.pnlOracle.Controls.Add(this.pnlSqlServerSchedule);
			this.pnlOracle.Controls.Add(this.chkSkipMemo);
			this.pnlOracle.Controls.Add(this.lblStatus);
			this.pnlOracle.Controls.Add(this.lblMemo);
			this.pnlOracle.Controls.Add(this.lblConvertMemo);
			this.pnlOracle.Controls.Add(this.pgbMemo);
			this.pnlOracle.Controls.Add(this.txtCtxSysPassword);
			this.pnlOracle.Controls.Add(this.label2);
			this.pnlOracle.Location = new System.Drawing.Point(8, 112);
			this.pnlOracle.Name = "pnlOracle";
			this.pnlOracle.Size = new System.Drawing.Size(432, 192);
			this.pnlOracle.TabIndex = 1;
			// 
			// chkFullPopulation
			// 
			this.chkFullPopulation.Enabled = false;
			this.chkFullPopulation.Location = new System.Drawing.Point(200, 168);
			this.chkFullPopulation.Name = "chkFullPopulation";
			this.chkFullPopulation.Size = new System.Drawing.Size(224, 16);
			this.chkFullPopulation.TabIndex = 15;
			this.chkFullPopulation.Text = "Full population";
			// 
			// rbRescheduleNow
			// 
			this.rbRescheduleNow.BackColor = System.Drawing.Color.Transparent;
			this.rbRescheduleNow.Enabled = false;
			this.rbRescheduleNow.Location = new System.Drawing.Point(200, 144);
			this.rbRescheduleNow.Name = "rbRescheduleNow";
			this.rbRescheduleNow.Size = new System.Drawing.Size(224, 16);
			this.rbRescheduleNow.TabIndex = 14;
			this.rbRescheduleNow.Text = "Add schedule now";
			// 
			// rbRescheduleAfterIndexing
			// 
			this.rbRescheduleAfterIndexing.BackColor = System.Drawing.Color.Transparent;
			this.rbRescheduleAfterIndexing.Checked = true;
			this.rbRescheduleAfterIndexing.Enabled = false;
			this.rbRescheduleAfterIndexing.Location = new System.Drawing.Point(200, 128);
			this.rbRescheduleAfterIndexing.Name = "rbRescheduleAfterIndexing";
			this.rbRescheduleAfterIndexing.Size = new System.Drawing.Size(224, 16);
			this.rbRescheduleAfterIndexing.TabIndex = 13;
			this.rbRescheduleAfterIndexing.TabStop = true;
			this.rbRescheduleAfterIndexing.Text = "After full-text indexer completes";
			// 
			// btnReschedule
			// 
			this.btnReschedule.BackColor = System.Drawing.SystemColors.Control;
			this.btnReschedule.Enabled = false;
			this.btnReschedule.Location = new System.Drawing.Point(16, 128);
			this.btnReschedule.Name = "btnReschedule";
			this.btnReschedule.Size = new System.Drawing.Size(176, 32);
			this.btnReschedule.TabIndex = 12;
			this.btnReschedule.Text = "Reschedule database job";
			this.btnReschedule.Click += new System.EventHandler(this.btnReschedule_Click);
			// 
			// pnlSqlServerSchedule
			// 
			this.pnlSqlServerSchedule.Controls.Add(this.label1);
			this.pnlSqlServerSchedule.Controls.Add(this.txtSqlIncrementalSearch);
			this.pnlSqlServerSchedule.Controls.Add(this.dtEnd);
			this.pnlSqlServerSchedule.Controls.Add(this.dtStart);
			this.pnlSqlServerSchedule.Location = new System.Drawing.Point(16, 8);
			this.pnlSqlServerSchedule.Name = "pnlSqlServerSchedule";
			this.pnlSqlServerSchedule.Size = new System.Drawing.Size(288, 40);
			this.pnlSqlServerSchedule.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(104, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = " - ";
			// 
			// txtSqlIncrementalSearch
			// 
			this.txtSqlIncrementalSearch.Location = new System.Drawing.Point(8, 0);
			this.txtSqlIncrementalSearch.Name = "txtSqlIncrementalSearch";
			this.txtSqlIncrementalSearch.Size = new System.Drawing.Size(168, 16);
			this.txtSqlIncrementalSearch.TabIndex = 8;
			this.txtSqlIncrementalSearch.Text = "Incremental Search Schedule";
			// 
			// dtEnd
			// 
			this.dtEnd.CustomFormat = "hh:mm";
			this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtEnd.Location = new System.Drawing.Point(120, 16);
			this.dtEnd.Name = "dtEnd";
			this.dtEnd.Size = new System.Drawing.Size(88, 20);
			this.dtEnd.TabIndex = 9;
			this.dtEnd.Value = new System.DateTime(2007, 7, 30, 8, 0, 0, 0);
			// 
			// dtStart
			// 
			this.dtStart.CustomFormat = "hh:mm";
			this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtStart.Location = new System.Drawing.Point(16, 16);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(88, 20);
			this.dtStart.TabIndex = 9;
			this.dtStart.Value = new System.DateTime(2007, 7, 30, 6, 0, 0, 0);
			// 
			// chkSkipMemo
			// 
			this.chkSkipMemo.Location = new System.Drawing.Point(168, 48);
			this.chkSkipMemo.Name = "chkSkipMemo";
			this.chkSkipMemo.Size = new System.Drawing.Size(256, 16);
			this.chkSkipMemo.TabIndex = 7;
			this.chkSkipMemo.Text = "Skip Memo Field Conversion";
			// 
			// lblStatus
			// 
			this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStatus.Location = new System.Drawing.Point(16, 104);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(408, 16);
			this.lblStatus.TabIndex = 6;
			// 
			// lblMemo
			// 
			this.lblMemo.Location = new System.Drawing.Point(48, 88);
			this.lblMemo.Name = "lblMemo";
			this.lblMemo.Size = new System.Drawing.Size(376, 16);
			this.lblMemo.TabIndex = 5;
			// 
			// lblConvertMemo
			// 
			this.lblConvertMemo.Location = new System.Drawing.Point(16, 48);
			this.lblConvertMemo.Name = "lblConvertMemo";
			this.lblConvertMemo.Size = new System.Drawing.Size(144, 16);
			this.lblConvertMemo.TabIndex = 4;
			this.lblConvertMemo.Text = "Converting memo field:";
			// 
			// pgbMemo
			// 
			this.pgbMemo.Location = new System.Drawing.Point(40, 64);
			this.pgbMemo.Name = "pgbMemo";
			this.pgbMemo.Size = new System.Drawing.Size(256, 16);
			this.pgbMemo.TabIndex = 3;
			// 
			// txtCtxSysPassword
			// 
			this.txtCtxSysPassword.Location = new System.Drawing.Point(40, 24);
			this.txtCtxSysPassword.Name = "txtCtxSysPassword";
			this.txtCtxSysPassword.PasswordChar = '*';
			this.txtCtxSysPassword.Size = new System.Drawing.Size(128, 20);
			this.txtCtxSysPassword.TabIndex = 2;
			this.txtCtxSysPassword.Text = "";
			this.txtCtxSysPassword.TextChanged += new System.EventHandler(this.txtCtxSysPassword_TextChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Password of the CTXSYS user:";
			// 
			// btnUpgrade
			// 
			this.btnUpgrade.Enabled = false;
			this.btnUpgrade.Location = new System.Drawing.Point(264, 312);
			this.btnUpgrade.Name = "btnUpgrade";
			this.btnUpgrade.Size = new System.Drawing.Size(176, 32);
			this.btnUpgrade.TabIndex = 3;
			this.btnUpgrade.Text = "Upgrade Dorneno Database";
			this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
			// 
			// frmEnableFtSearch
			// 
			this.AcceptButton = this.btnUpgrade;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(448, 351);
			this.Controls.Add(this.pnlOracle);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnUpgrade);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmEnableFtSearch";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Dorneno Document - Enable database full-text search";
			this.groupBox1.ResumeLayout(false);
			this.pnlOracle.ResumeLayout(false);
			this.pnlSqlServerSchedule.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The form is built first so its constructor's connection check decides whether the
		/// message loop starts.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			frmEnableFtSearch form = new frmEnableFtSearch(args);
			if (!form.m_App.DataConn.DatabaseConnectionError)
			{
				Application.Run(form);
			}
		}

		/// <summary>
		/// Derives the summary text and each action's enabled state from three flags; a pending
		/// schedule is checked first, so a scheduled but unpopulated index never reads as
		/// populated.
		/// </summary>
		private void ShowDatabaseDetails()
		{
			bool mayConvertMemoField = m_App.DbFullText.ShouldConvertMemoField;
			bool fullTextIsEnabled = m_App.DataConn.FullTextEnabled;
			bool indexCreationIsScheduled = m_App.DbFullText.IndexCreationIsScheduled;

		    string sConnInfo = "DBMS Type: " + m_App.DataConn.DbType + "\r\n";

			if (indexCreationIsScheduled)
			{
                sConnInfo += "Fulltext is already enabled (but not yet populated) on this database\r\n";
			}
			else if (fullTextIsEnabled)
			{
				sConnInfo += "Fulltext is already enabled and populated on this database\r\n";
			}
			else
			{
				sConnInfo += "Fulltext is not yet enabled on this database\r\n";
			}
			
			if (mayConvertMemoField)
			{
				sConnInfo += "Memo field is not yet converted on this database\r\n";
			}
			else 
			{
                sConnInfo += "Memo field is converted on this database\r\n";
			}

			lblConnectionInfo.Text = sConnInfo;

			// Upgrade is offered while the memo needs converting or full-text is neither enabled
			// nor scheduled; e.g. scheduled with a converted memo gives false, leaving only
			// rescheduling.
			btnUpgrade.Enabled = mayConvertMemoField || !(indexCreationIsScheduled || fullTextIsEnabled);

		    bool enableRescheduleButtons = indexCreationIsScheduled || fullTextIsEnabled;
			btnReschedule.Enabled = enableRescheduleButtons;
			rbRescheduleAfterIndexing.Enabled = enableRescheduleButtons;
			rbRescheduleNow.Enabled = enableRescheduleButtons;
		    chkFullPopulation.Enabled = enableRescheduleButtons;

		    // On MSSQL a full population is forced, overriding the general enable just above.
		    if (enableRescheduleButtons && (m_App.DataConn.DbType == DbProvider.MSSQL))
		    {
		        chkFullPopulation.Checked = true;
		        chkFullPopulation.Enabled = false;
		    }

		}


		private void btnUpgrade_Click(object sender, System.EventArgs e)
		{
			WriteStatus("Upgrading database ...");

			// Disabled first so no second run starts from a click handled during DoEvents.
			btnUpgrade.Enabled = false;
			
			WriteStatus("Converting MEMO field ...");
			if (m_App.DbFullText.ShouldConvertMemoField && !chkSkipMemo.Checked)
			{
				lblConvertMemo.Visible = true;
				pgbMemo.Visible = true;
				m_App.DbFullText.ConvertMemo();
			}
            
            // Full-text is enabled even when memo conversion was skipped; the skip flag and time
            // window are passed whatever the provider.
            m_App.DbFullText.EnableFullText(txtCtxSysPassword.Text, chkSkipMemo.Checked, dtStart.Value, dtEnd.Value);
			
			WriteStatus("Database upgrade completed");
			
			ShowDatabaseDetails();

		}

		private void DbFullText_DbFullTextProgress(
			object sender, 
			string sProgressType, 
			int iProgressValue, 
			int iProgressMaximum)
		{
			// Only memo-conversion progress is shown, matched case-insensitively. Maximum is set
			// before Value because a ProgressBar rejects a Value above its Maximum; e.g. 40 of 200
			// sets Maximum 200, Value 40, label "40 / 200".
			if (string.Compare(sProgressType, "ConvertMemo", true) == 0)
			{
				if (pgbMemo.Maximum != iProgressMaximum)
				{
					pgbMemo.Maximum = iProgressMaximum;
				}
				pgbMemo.Value = iProgressValue;
				pgbMemo.Refresh();
				lblMemo.Text = iProgressValue.ToString() + " / " + iProgressMaximum.ToString();
				Application.DoEvents();
			}
		}

		private void WriteStatus(string sStatus)
		{
			// Refresh plus DoEvents repaints at once, since callers block the UI thread with
			// database work.
			lblStatus.Text = sStatus;
			lblStatus.Refresh();
			Application.DoEvents();
		}

		private void txtCtxSysPassword_TextChanged(object sender, System.EventArgs e)
		{
			// Any non-empty text enables upgrade, overriding what ShowDatabaseDetails decided;
			// clearing it disables it.
			btnUpgrade.Enabled = (txtCtxSysPassword.Text.Length > 0);
		}

		private void btnReschedule_Click(object sender, System.EventArgs e)
		{
			// Disabled and repainted before the blocking call; the schedule runs at once only when
			// "now" is picked, and the button returns after the confirmation closes.
			btnReschedule.Enabled = false;
			btnReschedule.Refresh();

			m_App.DbFullText.SchedulePopulation(chkFullPopulation.Checked, dtStart.Value, dtEnd.Value);
			if (rbRescheduleNow.Checked)
			{
				m_App.DbFullText.ExecuteScheduledPopulation();
			}
			MessageBox.Show("Full-text index population is scheduled", "Enable Database full-text search");
			btnReschedule.Enabled = true;
		}
	}
}
