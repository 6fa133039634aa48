/*
 * Runs a Windows Forms tool that keeps an agency login and a machine login for a remote web
 * service, stores them in INI files or the registry, and drives the service calls that exchange
 * payment files. Main reads the language through a chain of two INI files and starts Form1, whose
 * constructor turns the command-line arguments into a mode and file names. Form1_Load fills the
 * fields from storage, and the first Activated event runs StartRALNEVO. StartRALNEVO prompts when
 * credentials are missing or old, then, by mode, sends a batch, downloads an error file, downloads
 * a statement of accounts or opens the website, and closes the form. Stored passwords pass through
 * Encrypt and Decrypt with the shared static key and iv. Outcomes go to a results file beside the
 * executable, and messages and debug lines go to a log file.
 */
namespace RAMTIPIFORM
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Resources;
    using System.Globalization;
    using System.IO; 
    using System.Text; 
    using System.Xml; 
    using System.ServiceModel;
    using Org.Mentalis.Files;
	using Microsoft.Win32; 
	using System.Diagnostics;
    using System.Security.Cryptography;

    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button GenerateMachineId;
        private System.Windows.Forms.Button RegisterforRALNEVO;
        private System.Windows.Forms.Button RALNEVOWebsite;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button EditAgency;
        private System.Windows.Forms.Button EditMachineId;
        private System.Windows.Forms.TextBox txtAgencyId;
        private System.Windows.Forms.TextBox txtAgencyIdUtil;
        private System.Windows.Forms.TextBox txtAgencyIdPwd;
        private System.Windows.Forms.TextBox txtMachineId;
        private System.Windows.Forms.TextBox txtMachineIdOldPwd;
        private System.Windows.Forms.TextBox txtMachineIdPwd;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Date the machine credentials were last set or activated. DateTime.MinValue means no date
        /// is known, and StartRALNEVO treats that the same as an expired date.
        /// </summary>
        private DateTime dtIdMachineDate;
        private System.Windows.Forms.Button ActivateMachineId;
        private System.Windows.Forms.Label AgencyExpirary;
        private System.Windows.Forms.Label MachineExpirary;
        /// <summary>
        /// Date the agency credentials were last entered. It follows the same MinValue rule as
        /// dtIdMachineDate, checked against the 60- and 90-day limits in StartRALNEVO.
        /// </summary>
        private DateTime dtIdAgencyDate;
        /// <summary>
        /// Agency user id, used as the WCF user name when generating and activating a machine id.
        /// Its text from the fourth character onward stands in for the agency id whenever
        /// strIdAgency is empty.
        /// </summary>
        private string IdAgencyUtil = string.Empty;
        private string PwdAgency = string.Empty;
        /// <summary>
        /// Agency id taken from the third command-line argument. When that argument is absent,
        /// Generate_MachineId or Activate_MachineId fills it from IdAgencyUtil and it stays filled
        /// for later calls.
        /// </summary>
        private string strIdAgency = string.Empty;
        /// <summary>
        /// Machine id and password, which are the credentials of the three file-exchange services.
        /// Activation rotates PwdMachine into OldPwdMachine and stores the new password that the
        /// service returns.
        /// </summary>
        private string IdMachine = string.Empty;
        private string PwdMachine = string.Empty;
        private string OldPwdMachine = string.Empty;
        /// <summary>
        /// Developer number sent in each exchange header as NoDevprLogcl.
        /// </summary>
        private string IdDeveloper = string.Empty;
        /// <summary>
        /// First command-line argument, kept as text and parsed into iMode.
        /// </summary>
        private string strMode = string.Empty;
        /// <summary>
        /// Paths of the two input files that mode 1 converts to UTF-8 and zips, taken from the
        /// fourth and fifth arguments.
        /// </summary>
        private string strDPFile = string.Empty;
        private string strFCFile = string.Empty;
        /// <summary>
        /// Sixth argument, used as the base name of the zip file that is sent.
        /// </summary>
        private string strRAMBatchNO = string.Empty;
        /// <summary>
        /// Second argument. In mode 0 the value SHOWPASS shows the password boxes unmasked.
        /// </summary>
        private string strExtraFlag = string.Empty;
        /// <summary>
        /// Read only from the registry value DebugMode. ToDebug writes to the log only when this
        /// holds "1", so the INI storage mode never turns debug logging on.
        /// </summary>
        private string strDebugMode = string.Empty;
        /// <summary>
        /// Scratch text that the service and file methods build and then pass to ToDebug.
        /// </summary>
        private string strDebug = string.Empty;
        /// <summary>
        /// Numeric mode. 0 is interactive. 1 to 4 choose an unattended action in StartRALNEVO. Any
        /// positive value also disables the edit buttons and closes the form when the work is done.
        /// </summary>
        private int iMode = 0;
        /// <summary>
        /// Caption for every message box shown by this form.
        /// </summary>
        private static string RALNEVOTitle = "RALNEVO-TIPI";
        /// <summary>
        /// Looks up the localized prompt texts such as GotoReg, RegExpired and NeedToReg. The
        /// culture set in Main decides which language is returned.
        /// </summary>
        private ResourceManager rmResource = null;
        /// <summary>
        /// Full paths of the append-only log and of the one-line results file. The constructor sets
        /// both under Application.StartupPath.
        /// </summary>
        private string strRALNEVOLog = string.Empty;
        private string strRALNEVORes = string.Empty;
        /// <summary>
        /// Website address and service base address read from windent.ini, each with a built-in
        /// fallback. Every endpoint address is made by appending a service path to
        /// strRALNEVOServer.
        /// </summary>
        private string strRALNEVOWebsite = string.Empty;
        private string strRALNEVOServer = string.Empty;
        /// <summary>
        /// Static, so it is shared by every Form1 instance in the process. Once cleared,
        /// StartRALNEVO is not started again by a later activation.
        /// </summary>
        private static bool init_once = true;
        // Placeholder values; supply the real key and IV
        private static byte[] key = new byte[32];

        /// <summary>
        /// The 16-byte vector used together with key by Encrypt and Decrypt. If either value
        /// changes, passwords that are already stored no longer decrypt.
        /// </summary>
        private static byte[] iv = new byte[16];

        /// <summary>
        /// Tells StoreRALNEVORegistryInfo which credentials to write. Only enForMachine and
        /// enForBoth write anything in its registry branch, and its INI branch ignores the value.
        /// Every caller shown passes enForMachine.
        /// </summary>
        private enum RegUpdate
        {
            enForAgency = 0,
            enForMachine = 1,
            enForBoth = 2
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Arguments are read by position: mode, extra flag, agency id, DP file, FC file, batch
        /// number. Missing trailing arguments keep their empty defaults, and arguments past the
        /// sixth are ignored.
        /// </summary>
        public Form1(string [] args)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Hard code for now 
            IdDeveloper = "DEVELOPER_ID";
            // These values are only defaults until Form1_Load runs. The registry branch of
            // RetrieveRALNEVORegistryInfo clears both, and RetrieveRALNEVOIniInfo replaces
            // IdAgencyUtil and, when a stored password exists, PwdAgency.
            IdAgencyUtil = "AGENCY_USER_ID"; 
            PwdAgency = "AGENCY_PASSWORD"; 
            IdMachine = ""; 
            PwdMachine = ""; 
            OldPwdMachine = ""; 
            
            // MinValue marks both dates as unknown until storage supplies a real date.
            dtIdMachineDate = DateTime.MinValue; 
            dtIdAgencyDate = DateTime.MinValue; 

            // Log file that DisplayError and ToDebug append to, next to the executable.
            strRALNEVOLog = Application.StartupPath + "\\RAMQlog.txt"; 
            // Results file that a calling program can read after this process exits.
            strRALNEVORes = Application.StartupPath + "\\RALNEVORes.txt"; 

            // Retrieve Resource
            rmResource = new ResourceManager("EVTATEC.ralnevo", System.Reflection.Assembly.GetExecutingAssembly());

            // With no arguments the loop does not run, and iMode stays 0, which is the interactive
            // mode.
            for (int i=0; i < args.Length; i++)            
            {
                if (i == 0)
                {
                    strMode = args[i];
                    // A first argument that is not an integer makes Int32.Parse throw
                    // FormatException here. That happens before the form exists, so startup fails.
                    iMode = Int32.Parse(strMode.ToString());
                }
                else if (i == 1)
                {
                    strExtraFlag = args[i];
                }
                else if (i == 2)
                {
                    strIdAgency = args[i];
                }
                else if (i == 3)
                {
                    strDPFile = args[i];
                }
                else if (i == 4)
                {
                    strFCFile = args[i];
                }
                else if (i == 5)
                {
                    strRAMBatchNO = args[i];
                }
            }

            // Removes the results file left by an earlier run, so an outcome found after exit
            // belongs to this run. If nothing writes a result, the file stays absent.
            if (File.Exists(strRALNEVORes))
                File.Delete(strRALNEVORes);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.txtAgencyId = new System.Windows.Forms.TextBox();
            this.txtAgencyIdUtil = new System.Windows.Forms.TextBox();
            this.txtAgencyIdPwd = new System.Windows.Forms.TextBox();
            this.txtMachineId = new System.Windows.Forms.TextBox();
            this.txtMachineIdOldPwd = new System.Windows.Forms.TextBox();
            this.txtMachineIdPwd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.GenerateMachineId = new System.Windows.Forms.Button();
            this.ActivateMachineId = new System.Windows.Forms.Button();
            this.RegisterforRALNEVO = new System.Windows.Forms.Button();
            this.RALNEVOWebsite = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.AgencyExpirary = new System.Windows.Forms.Label();
            this.EditAgency = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.MachineExpirary = new System.Windows.Forms.Label();
            this.EditMachineId = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtAgencyId
            // 
            resources.ApplyResources(this.txtAgencyId, "txtAgencyId");
            this.txtAgencyId.Name = "txtAgencyId";
            this.txtAgencyId.ReadOnly = true;
            // 
            // txtAgencyIdUtil
            // 
            resources.ApplyResources(this.txtAgencyIdUtil, "txtAgencyIdUtil");
            this.txtAgencyIdUtil.Name = "txtAgencyIdUtil";
            this.txtAgencyIdUtil.ReadOnly = true;
            // 
            // txtAgencyIdPwd
            // 
            resources.ApplyResources(this.txtAgencyIdPwd, "txtAgencyIdPwd");
            this.txtAgencyIdPwd.Name = "txtAgencyIdPwd";
            this.txtAgencyIdPwd.ReadOnly = true;
            // 
            // txtMachineId
            // 
            resources.ApplyResources(this.txtMachineId, "txtMachineId");
            this.txtMachineId.Name = "txtMachineId";
            this.txtMachineId.ReadOnly = true;
            // 
            // txtMachineIdOldPwd
            // 
            resources.ApplyResources(this.txtMachineIdOldPwd, "txtMachineIdOldPwd");
            this.txtMachineIdOldPwd.Name = "txtMachineIdOldPwd";
            this.txtMachineIdOldPwd.ReadOnly = true;
            // 
            // txtMachineIdPwd
            // 
            resources.ApplyResources(this.txtMachineIdPwd, "txtMachineIdPwd");
            this.txtMachineIdPwd.Name = "txtMachineIdPwd";
            this.txtMachineIdPwd.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // GenerateMachineId
            // 
            resources.ApplyResources(this.GenerateMachineId, "GenerateMachineId");
            this.GenerateMachineId.Name = "GenerateMachineId";
            this.GenerateMachineId.Click += new System.EventHandler(this.Generate_MachineId);
            // 
            // ActivateMachineId
            // 
            resources.ApplyResources(this.ActivateMachineId, "ActivateMachineId");
            this.ActivateMachineId.Name = "ActivateMachineId";
            this.ActivateMachineId.Click += new System.EventHandler(this.Activate_MachineId);
            // 
            // RegisterforRALNEVO
            // 
            resources.ApplyResources(this.RegisterforRALNEVO, "RegisterforRALNEVO");
            this.RegisterforRALNEVO.Name = "RegisterforRALNEVO";
            this.RegisterforRALNEVO.Click += new System.EventHandler(this.Register_for_RALNEVO);
            // 
            // RALNEVOWebsite
            // 
            resources.ApplyResources(this.RALNEVOWebsite, "RALNEVOWebsite");
            this.RALNEVOWebsite.Name = "RALNEVOWebsite";
            this.RALNEVOWebsite.Click += new System.EventHandler(this.RALNEVO_Website);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.AgencyExpirary);
            this.groupBox1.Controls.Add(this.EditAgency);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // AgencyExpirary
            // 
            this.AgencyExpirary.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.AgencyExpirary, "AgencyExpirary");
            this.AgencyExpirary.Name = "AgencyExpirary";
            // 
            // EditAgency
            // 
            resources.ApplyResources(this.EditAgency, "EditAgency");
            this.EditAgency.Name = "EditAgency";
            this.EditAgency.Click += new System.EventHandler(this.Edit_Agency);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.MachineExpirary);
            this.groupBox2.Controls.Add(this.EditMachineId);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // MachineExpirary
            // 
            this.MachineExpirary.BackColor = System.Drawing.Color.Transparent;
            this.MachineExpirary.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.MachineExpirary, "MachineExpirary");
            this.MachineExpirary.Name = "MachineExpirary";
            // 
            // EditMachineId
            // 
            resources.ApplyResources(this.EditMachineId, "EditMachineId");
            this.EditMachineId.Name = "EditMachineId";
            this.EditMachineId.Click += new System.EventHandler(this.Edit_MachineId);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.RALNEVOWebsite);
            this.Controls.Add(this.RegisterforRALNEVO);
            this.Controls.Add(this.ActivateMachineId);
            this.Controls.Add(this.GenerateMachineId);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMachineIdPwd);
            this.Controls.Add(this.txtMachineIdOldPwd);
            this.Controls.Add(this.txtMachineId);
            this.Controls.Add(this.txtAgencyIdPwd);
            this.Controls.Add(this.txtAgencyIdUtil);
            this.Controls.Add(this.txtAgencyId);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form1";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
			// Declarations 
            string strINIFile = Application.StartupPath + "\\station.ini";
            IniReader iniTipi;
            IniReader iniDocOs; 
			string strDocOsIniFile = string.Empty;
			string strLanguageID = string.Empty; 
			
            // retrieve paths 
            iniTipi = new IniReader(strINIFile);
            // The DBDirectory key in the STATIONINFO section of station.ini gives the folder that
            // holds windent.ini, which in turn holds the System section.
            iniTipi.Section = "STATIONINFO"; ;
            strDocOsIniFile = iniTipi.ReadString("DBDirectory") + "\\windent.ini"; 
            
            iniDocOs = new IniReader(strDocOsIniFile);
            iniDocOs.Section = "System"; ;

            // Only "fr-ca" or "fr-CA" changes the culture. Any other value, or a missing one,
            // keeps the thread's default culture for both resources and dates.
            strLanguageID = iniDocOs.ReadString("Language");

            // Need this 
            if (strLanguageID != null && (strLanguageID == "fr-ca" || strLanguageID == "fr-CA"))
            {
                // CurrentCulture shapes the ToLongDateString texts in the expiry labels.
                // CurrentUICulture picks the resource set used by rmResource and ApplyResources.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(strLanguageID, false);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLanguageID, false);
            }
            // The service calls are synchronous on this thread: under Mono, their replies must not
            // wait on this thread's message loop
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Application.Run returns once StartRALNEVO or the user closes this form, which ends
            // the process.
            Application.Run(new Form1(args));
        }

        private void RALNEVOExtraNetSite()
        {
			// Declaration 
            Process myProcess; 

            // Opens strRALNEVOWebsite in Internet Explorer. The process is not awaited, so the
            // code goes on while the browser runs.
            myProcess = Process.Start("iexplore.exe", strRALNEVOWebsite);   
        }

        private void AutoRegSite()
        {
			// Declaration 
            Process myProcess; 

            // Opens the same address as RALNEVOExtraNetSite. StartRALNEVO and Register_for_RALNEVO
            // call it before asking for agency credentials.
            myProcess = Process.Start("iexplore.exe", strRALNEVOWebsite);   
        }

        /// <summary>
        /// Follows station.ini to windent.ini and loads the agency user, its decrypted password,
        /// its date and both addresses. Any exception, such as a missing file, bad base64 or a
        /// non-numeric date, is shown and stops the remaining reads. The fields not yet read keep
        /// their current values, which for the website and server is empty.
        /// </summary>
        private void RetrieveRALNEVOIniInfo()
        {
            try
            {
                String strIniFile = Application.StartupPath + "\\station.ini";

                IniReader iniFirst = new IniReader(strIniFile);
                iniFirst.Section = "STATIONINFO";
                String strFile = iniFirst.ReadString("DBDirectory");
                strFile += "\\windent.ini";

                IniReader inifile = new IniReader(strFile);
                inifile.Section = "System";

                IdAgencyUtil = inifile.ReadString("AgencyUtil");
                String strPassword = inifile.ReadString("AgencyPwd");

                // Only a non-empty stored value is decrypted. Otherwise PwdAgency keeps whatever
                // value it already held.
                if (strPassword.Length > 0)
                {
                    PwdAgency = Decrypt(strPassword);
                }
                
                // The date is stored as yyyyMMdd: characters 0–3 are the year, 4–5 the month and
                // 6–7 the day. Any other length leaves dtIdAgencyDate unchanged, and an impossible
                // month or day throws into the catch.
                String strDate = inifile.ReadString("AgencyDate");
                if (strDate != null && strDate.Length == 8)
                {
                    int iYear = Convert.ToInt32(strDate.Substring(0, 4)); 
                    int iMonth = Convert.ToInt32(strDate.Substring(4,2));
                    int iDay = Convert.ToInt32(strDate.Substring(6, 2));

                    dtIdAgencyDate = new DateTime(iYear, iMonth, iDay); 
                }

                strRALNEVOWebsite = inifile.ReadString("RALNEVOWebsite");

                // An empty entry falls back to the built-in sign-in page, so the browser always
                // receives an address.
                if (strRALNEVOWebsite.Length == 0)
                    strRALNEVOWebsite = "https://www4.prod.ralnevo.gouv.qc.ca/ags/yr/yrm_gestauthn/yrm1_authn_iut/fr/authn.aspx";

                strRALNEVOServer = inifile.ReadString("RALNEVOServer");

                // An empty entry falls back to the built-in host, which the endpoint paths are
                // appended to.
                if (strRALNEVOServer.Length == 0)
                    strRALNEVOServer = "https://www4.prod.ralnevo.gouv.qc.ca";
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Loads the machine credentials. When UseINI in the RAMQINFO section of station.ini is "1"
        /// they come from station.ini; otherwise they come from a vendor key under
        /// HKEY_LOCAL_MACHINE\SOFTWARE ending in EVTATEC, and any missing key is created on the
        /// way. Opening the keys with write access means the process needs rights to write to that
        /// hive.
        /// </summary>
        private void RetrieveRALNEVORegistryInfo()
        {
			// Declarations
            String strIniFile = Application.StartupPath + "\\station.ini";
            String strVal, strVal2, strVal3, strDate; 
            int iYear, iMonth, iDay; 

            IniReader iniFirst = new IniReader(strIniFile);
            iniFirst.Section = "RAMQINFO";

            String strVal1 = iniFirst.ReadString("UseINI");
            // The INI branch leaves the agency fields and strDebugMode untouched. Only the
            // registry branch clears them and reads DebugMode.
            if ( strVal1 == "1")
            {
                strVal = iniFirst.ReadString("MachineId");
                if (strVal.Length > 0)
                {
                    IdMachine = strVal;

                    strVal2 = iniFirst.ReadString("MachinePwd");
                    if (strVal2.Length > 0)
                        PwdMachine = Decrypt(strVal2);

                    strVal3 = iniFirst.ReadString("MachineOldPwd");
                    if (strVal3.Length > 0)
                        OldPwdMachine = Decrypt(strVal3);

                    strDate = iniFirst.ReadString("MachineDate");

                    // Same yyyyMMdd layout as AgencyDate. Any other length leaves dtIdMachineDate
                    // at its previous value.
                    if (strDate.Length == 8)
                    {
                        iYear = Convert.ToInt32(strDate.Substring(0, 4)); 
                        iMonth = Convert.ToInt32(strDate.Substring(4,2));
                        iDay = Convert.ToInt32(strDate.Substring(6, 2));

                        dtIdMachineDate = new DateTime(iYear, iMonth, iDay); 
                    }
                }
            }
            else
            {
                // Registry mode. A failure while creating a missing level is shown, and the method
                // returns with the machine fields left empty.
                RegistryKey Key = Registry.LocalMachine;

                RegistryKey Software = Key.OpenSubKey("SOFTWARE", true);

                // Clearing the agency fields here only works because Form1_Load calls
                // RetrieveRALNEVOIniInfo right after this method and refills them. Reversing those
                // two calls would wipe the agency login.
                IdAgencyUtil = string.Empty; 
                PwdAgency = string.Empty; 

                IdMachine = string.Empty; 
                PwdMachine = string.Empty; 
                OldPwdMachine = string.Empty; 

                if (Software == null)
                {
                    try
                    {
                        Software = Key.CreateSubKey("SOFTWARE");
                    }
                    catch (Exception ex)
                    {
                        DisplayError(ex);
                        return;
                    }
                }

                String PelnomexKeyname = "Pelnomex Bradeto Software Inc.";

                RegistryKey Pelnomex = Software.OpenSubKey(PelnomexKeyname, true);

                if (Pelnomex == null)
                {
                    try
                    {
                        Pelnomex = Software.CreateSubKey(PelnomexKeyname);
                    }
                    catch (Exception ex)
                    {
                        DisplayError(ex);
                        return;
                    }
                }

                String TipiKeyname = "EVTATEC";

                RegistryKey RalnevoKey = Pelnomex.OpenSubKey(TipiKeyname, true);

                if (RalnevoKey == null)
                {
                    try
                    {
                        RalnevoKey = Pelnomex.CreateSubKey(TipiKeyname);
                    }
                    catch (Exception ex)
                    {
                        DisplayError(ex);
                        return;
                    }
                }

                // Without a MachineId value all three machine fields stay empty, and StartRALNEVO
                // then offers to generate a machine id.
                String strIdMachine = (String)RalnevoKey.GetValue("MachineId");
                if (strIdMachine != null)
                {
                    IdMachine = strIdMachine;

                    strVal = (String)RalnevoKey.GetValue("MachinePwd");
                    // A stored password that fails to decrypt throws out of this method. This
                    // branch has no catch around it, so the exception reaches Form1_Load.
                    if (strVal != null)
                        PwdMachine = Decrypt(strVal);

                    strVal2 = (String)RalnevoKey.GetValue("MachineOldPwd");
                    if (strVal2 != null)
                        OldPwdMachine = Decrypt(strVal2);

                    strVal3 = (String)RalnevoKey.GetValue("MachineDate");
                    if (strVal3 != null && strVal3.Length == 8)
                    {
                        iYear = Convert.ToInt32(strVal3.Substring(0, 4)); 
                        iMonth = Convert.ToInt32(strVal3.Substring(4,2));
                        iDay = Convert.ToInt32(strVal3.Substring(6, 2));

                        dtIdMachineDate = new DateTime(iYear, iMonth, iDay); 
                    }
                    
                }
                // DebugMode is read whether or not a machine id exists. A missing value gives
                // null, which ToDebug treats as off.
                strDebugMode = (String)RalnevoKey.GetValue("DebugMode");
            }
        }

        /// <summary>
        /// Writes the agency user, the encrypted password and the date to the System section of
        /// windent.ini. This happens whatever UseINI says, just as RetrieveRALNEVOIniInfo always
        /// reads them from there. Any failure is shown and not retried.
        /// </summary>
        private void StoreRALNEVOIniInfo()
        {
            try
            {
                // Initialization File 
                // ------------------------------------- 
                String strIniFile = Application.StartupPath + "\\station.ini";
				
                IniReader iniFirst = new IniReader(strIniFile);
                iniFirst.Section = "STATIONINFO";
                String strFile = iniFirst.ReadString("DBDirectory");
                strFile += "\\windent.ini";

                IniReader inifile = new IniReader(strFile);

                inifile.Write("System", "AgencyUtil", IdAgencyUtil);

                // An empty PwdAgency still encrypts to one padded block, so the stored text is
                // never empty. Reading it back decrypts to an empty string.
                String strPassword = Encrypt(PwdAgency);
                inifile.Write("System", "AgencyPwd", strPassword);

                // An unknown date is not written, so any AgencyDate already in the file stays.
                if (dtIdAgencyDate != DateTime.MinValue )
                {
                    // Builds yyyyMMdd by padding the month and day with a zero below 10; for
                    // example, month 7 and day 4 become "07" and "04".
                    String strVal = Convert.ToString(dtIdAgencyDate.Year);
                    if (dtIdAgencyDate.Month < 10) strVal += "0";
                    strVal += Convert.ToString(dtIdAgencyDate.Month);
                    if (dtIdAgencyDate.Day < 10) strVal += "0";
                    strVal += Convert.ToString(dtIdAgencyDate.Day);
                    inifile.Write("System", "AgencyDate", strVal);
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Saves the machine id, the new and old passwords and the date to the same place
        /// RetrieveRALNEVORegistryInfo reads from, chosen by the UseINI flag. Each caller runs it
        /// after a successful change, so the rotated password survives the next run.
        /// </summary>
        private void StoreRALNEVORegistryInfo(RegUpdate Mode)
        {
			// Declarations 
            String strIniFile = Application.StartupPath + "\\station.ini";
            String strPassword, strDate; 

            IniReader iniFirst = new IniReader(strIniFile);
            iniFirst.Section = "RAMQINFO";

            String strVal1 = iniFirst.ReadString("UseINI");
            // The INI branch writes every machine field whatever Mode says, and it has no
            // exception handler of its own.
            if ( strVal1 == "1")
            {
                iniFirst.Write("RAMQINFO", "MachineId", IdMachine);

                strPassword = Encrypt(PwdMachine);
                iniFirst.Write("RAMQINFO", "MachinePwd", strPassword);

                strPassword = string.Empty; 
                strPassword = Encrypt(OldPwdMachine);
                iniFirst.Write("RAMQINFO", "MachineOldPwd", strPassword);

                // A MinValue date is skipped, so an existing MachineDate entry is kept.
                if (dtIdMachineDate != DateTime.MinValue )
                {
                    strDate = Convert.ToString(dtIdMachineDate.Year);
                    if (dtIdMachineDate.Month < 10) strDate += "0";
                    strDate += Convert.ToString(dtIdMachineDate.Month);
                    if (dtIdMachineDate.Day < 10) strDate += "0";
                    strDate += Convert.ToString(dtIdMachineDate.Day);
                    iniFirst.Write("RAMQINFO", "MachineDate", strDate);
                }
            }
            else
            {
                // Creates the same key chain as the read side does, so a first save works on a
                // machine where the keys do not exist yet.
                RegistryKey Key = Registry.LocalMachine;
                RegistryKey Software = Key.OpenSubKey("SOFTWARE", true);

                if (Software == null)
                {
                    try
                    {
                        Software = Key.CreateSubKey("SOFTWARE");
                    }
                    catch (Exception ex)
                    {
                        DisplayError(ex);
                        return;
                    }
                }

                String PelnomexKeyname = "Pelnomex Bradeto Software Inc.";

                RegistryKey Pelnomex = Software.OpenSubKey(PelnomexKeyname, true);

                if (Pelnomex == null)
                {
                    try
                    {
                        Pelnomex = Software.CreateSubKey(PelnomexKeyname);
                    }
                    catch (Exception ex)
                    {
                        DisplayError(ex);
                        return;
                    }
                }

                String RalnevoKeyname = "EVTATEC";

                RegistryKey RalnevoKey = Pelnomex.OpenSubKey(RalnevoKeyname, true);
                if (RalnevoKey == null)
                {
                    try
                    {
                        RalnevoKey = Pelnomex.CreateSubKey(RalnevoKeyname);
                    }
                    catch (Exception ex)
                    {
                        DisplayError(ex);
                        return;
                    }
                }

                try
                {
                    // An enForAgency request writes nothing in this branch, because the agency
                    // data lives only in windent.ini.
                    if (Mode == RegUpdate.enForMachine || Mode == RegUpdate.enForBoth)
                    {
                        RalnevoKey.SetValue("MachineId", IdMachine);

                        strPassword = Encrypt(PwdMachine);
                        RalnevoKey.SetValue("MachinePwd", strPassword);

                        strPassword = string.Empty; 
                        strPassword = Encrypt(OldPwdMachine);
                        RalnevoKey.SetValue("MachineOldPwd", strPassword);

                        // The date is written as the same zero-padded yyyyMMdd text that
                        // RetrieveRALNEVORegistryInfo parses.
                        if (dtIdMachineDate != DateTime.MinValue)
                        {
                            strDate = Convert.ToString(dtIdMachineDate.Year);
                            if (dtIdMachineDate.Month < 10) strDate += "0";
                            strDate += Convert.ToString(dtIdMachineDate.Month);
                            if (dtIdMachineDate.Day < 10) strDate += "0";
                            strDate += Convert.ToString(dtIdMachineDate.Day);
                            RalnevoKey.SetValue("MachineDate", strDate);
                        }
                    }
                }
                catch (Exception ex)
                {
                    DisplayError(ex);
                }
            }
        }

        private void DisplayError(Exception ex)
        {
            // The message holds the exception type, the message and the stack trace, separated by
            // blank lines. Only ex.Message goes to the log file.
            Object [] TabArgs = new Object[] {
						ex.GetType(), "\n\n",
						ex.Message, "\n\n",
						ex.StackTrace};
            string strMessage = System.String.Concat(TabArgs);
			MessageBox.Show( strMessage, RALNEVOTitle, MessageBoxButtons.OK, MessageBoxIcon.Error );
			ToRALNEVOLogFile(ex.Message);
		}

        /// <summary>
        /// Used for service error text already formatted by ParseRAMQXMLString. The same text is
        /// shown in a box and appended to the log.
        /// </summary>
        private void DisplayError(String Error)
        {
            MessageBox.Show(Error.ToString(), RALNEVOTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			ToRALNEVOLogFile(Error.ToString());
        }

        private void Statement_of_Account(object sender, System.EventArgs e)
        {
            // Asks for the statement of accounts in format "01", the same format that mode 3 uses.
            Request_StatementOfAccounts("01");
        }

        private void Request_Errors(object sender, System.EventArgs e)
        {
            // Asks for the error file in format "01", the same format that mode 2 uses.
            Request_Errors("01");
        }

        private void Activate_MachineId(object sender, System.EventArgs e)
        {
            // Activation replaces the machine password on the service. The new password and the
            // date must be saved at once, or the next run would use a password that is no longer
            // valid.
            if (Activate_MachineId())
            {
                dtIdMachineDate = DateTime.Now; 
                MachineExpirary.Text = dtIdMachineDate.ToLongDateString(); 
                StoreRALNEVORegistryInfo(RegUpdate.enForMachine);
            }
        }

        private void Generate_MachineId(object sender, System.EventArgs e)
        {
            // Activation runs only after generation succeeds, and storage is written only when
            // both steps succeed.
            if (Generate_MachineId())
            {
                if (Activate_MachineId())
                {
                    dtIdMachineDate = DateTime.Now; 
                    MachineExpirary.Text = dtIdMachineDate.ToLongDateString(); 
                    StoreRALNEVORegistryInfo(RegUpdate.enForMachine);
                }
            }
        }

        private void RALNEVO_Website(object sender, System.EventArgs e)
        {
            RALNEVOExtraNetSite();
        }

        /// <summary>
        /// The website opens first so the user can register there. The agency dialog that follows
        /// updates the date and windent.ini only when the user confirms with OK.
        /// </summary>
        private void Register_for_RALNEVO(object sender, System.EventArgs e)
        {
            AutoRegSite();

            if (Edit_Agency())
            {
                dtIdAgencyDate = DateTime.Now; 
                AgencyExpirary.Text = dtIdAgencyDate.ToLongDateString(); 
                StoreRALNEVOIniInfo();
            }
        }

        private void ToDebug(string strString)
        {
            // Writes only when the registry value DebugMode is exactly "1". Otherwise debug text
            // is dropped.
            if (strDebugMode != null && strDebugMode == "1")
                ToRALNEVOLogFile(strString); 
        }

        /// <summary>
        /// Use Logs
        /// </summary>
        /// <param name="strString"></param>
		private void ToRALNEVOLogFile(string strString)
		{
			// Declaration 
			StreamWriter aLog = File.AppendText(strRALNEVOLog);

			// Each line starts with the short date and an unpadded time such as 9:5:3, followed by
			// " :" and the message.
			aLog.Write("{0} {1}:{2}:{3} :", DateTime.Now.ToShortDateString(),
				DateTime.Now.Hour,
				DateTime.Now.Minute,
				DateTime.Now.Second);
			aLog.WriteLine(strString);
			aLog.Flush();
			// The file is opened, written and closed on every call, so each line is on disk even
			// if the process ends abruptly.
			aLog.Close();
		}

        /// <summary>
        /// Use Results
        /// </summary>
        /// <param name="strString"></param>
		private void ToRALNEVOResultsFile(string strString)
		{
			// Declaration 
			StreamWriter aLog = File.CreateText(strRALNEVORes);

            // CreateText truncates the file, so only the last call of a run remains. "ERROR" is
            // written as "0,ERROR"; any other value is written with the mode first, so a sent-file
            // id in mode 1 reads "1,<id>".
            if ( strString == "ERROR" )
			    aLog.Write("{0},",	"0");
            else
                aLog.Write("{0},",	iMode.ToString());

			aLog.WriteLine(strString);
			aLog.Flush();
			aLog.Close();
		}

        /// <summary>
        /// Launch agency registration 
        /// </summary>
        public void StartRALNEVO()
        {
            int iDays;
            DateTime dtToday; 
            String strMessage; 

            // Credential checks run only in unattended modes. When any agency value or its date is
            // missing, the user is offered the website and then always gets the agency dialog.
            if (iMode > 0 && ( IdAgencyUtil.Length == 0 
                            || PwdAgency.Length == 0 
                            || dtIdAgencyDate == DateTime.MinValue ))
            {
                if (MessageBox.Show(rmResource.GetString("GotoReg"),
								RALNEVOTitle,
								MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    AutoRegSite();
                }

                if (Edit_Agency())
                {
                    dtIdAgencyDate = DateTime.Now; 
                    AgencyExpirary.Text = dtIdAgencyDate.ToLongDateString(); 
                    StoreRALNEVOIniInfo();
                }
            }  
            else if ( iMode > 0 )
            {
                // iDays = dtIdAgencyDate - strIdAgencyDate 
                iDays = -1; 
                // iDays counts the whole days since the agency date was set. When no date is known
                // it stays at -1 and counts as expired.
                if (dtIdAgencyDate != DateTime.MinValue)
                {
                    dtToday = DateTime.Now;
                    iDays = (dtToday - dtIdAgencyDate ).Days; 
                }

                strMessage = null; 
                // At 90 days or more the registration has expired. From 60 to 89 days a warning
                // shows the days left; for example, 75 days gives 15. Under 60 days nothing is
                // shown.
                if ( iDays >= 90 || iDays == -1)
                {
                    strMessage = rmResource.GetString("RegExpired"); 
                }
                else if ( iDays >= 60 && iDays < 90 )
                {
                    strMessage = rmResource.GetString("NeedToReg");
					strMessage += " ";
					strMessage += Convert.ToString(90 - iDays);
					strMessage += " ";
					strMessage += rmResource.GetString("NeedToReg2");
                }

                if ( strMessage != null )
                {
                    if (MessageBox.Show(strMessage,
                            RALNEVOTitle,
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        AutoRegSite();
                    }

                    // The agency dialog opens after the message whether the user chose Yes or No
                    // for the website.
                    if (Edit_Agency())
                    {
                        dtIdAgencyDate = DateTime.Now; 
                        AgencyExpirary.Text = dtIdAgencyDate.ToLongDateString(); 
                        StoreRALNEVOIniInfo();
                    }
                }
            }

            // Missing machine credentials: Yes generates a new id and activates it, and No opens
            // the dialog to type them in. Both paths save only on success.
            if (iMode > 0 && ( IdMachine.Length == 0 || PwdMachine.Length == 0 ))
            {
                if (MessageBox.Show(rmResource.GetString("GotoGenId"),
								RALNEVOTitle,
								MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (Generate_MachineId())
                    {
                        if (Activate_MachineId())
                        {
                            dtIdMachineDate = DateTime.Now; 
                            MachineExpirary.Text = dtIdMachineDate.ToLongDateString(); 
                            StoreRALNEVORegistryInfo(RegUpdate.enForMachine);
                        }
                    }
                }
                else
                {
                    if (Edit_MachineId())
                    {
                        dtIdMachineDate = DateTime.Now; 
                        MachineExpirary.Text = dtIdMachineDate.ToLongDateString(); 
                        StoreRALNEVORegistryInfo(RegUpdate.enForMachine);
                    }
                }
            }
            else if ( iMode > 0 )
            {
                iDays = -1; 
                if (dtIdMachineDate != DateTime.MinValue)
                {
                    dtToday = DateTime.Now;
                    iDays = (dtToday - dtIdMachineDate ).Days; 
                }

                // At 90 days or more, or with no known date, the machine password is renewed
                // without asking. From 60 to 89 days the user is asked first.
                bool bActivate = false; 

                if ( iDays >= 90 || iDays == -1)
                {
                    bActivate = true;
                }
                else if ( iDays >= 60 && iDays < 90 )
                {
                    strMessage = null; 
                    strMessage = rmResource.GetString("NeedToRegMachine");
					strMessage += " ";
					strMessage += Convert.ToString(90 - iDays);
					strMessage += " ";
					strMessage += rmResource.GetString("NeedToRegMachine2");

                    if (MessageBox.Show(strMessage,
                        RALNEVOTitle,
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        bActivate = true;
                    }
                }

                if (bActivate)
                {
                    if (Activate_MachineId())
                    {
                        dtIdMachineDate = DateTime.Now; 
                        MachineExpirary.Text = dtIdMachineDate.ToLongDateString(); 
                        StoreRALNEVORegistryInfo(RegUpdate.enForMachine);
                    }
                }
            }
                        
            // Runs the work chosen by the mode after the credential checks. A positive mode other
            // than 1 to 4 only runs the checks.
            if (iMode == 1)
                ProcessBatchFile(); 
            else if (iMode == 2)
                Request_Errors("01"); 
            else if (iMode == 3)
                Request_StatementOfAccounts("01"); 
            else if (iMode == 4)
                RALNEVOExtraNetSite(); 

            // Closing the main form ends Application.Run, so an unattended run exits by itself.
            // The caller then reads the results file.
            if (iMode > 0)
                Close();
        }

        /// <summary>
        /// The registry read must come before the INI read, because its registry branch clears the
        /// agency fields that RetrieveRALNEVOIniInfo fills again.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            RetrieveRALNEVORegistryInfo();
            RetrieveRALNEVOIniInfo();

            // Assigning new char(), which is '\0', turns off masking so the stored passwords show
            // as plain text. This applies only in interactive mode.
            if (iMode == 0 && strExtraFlag == "SHOWPASS")
            {
                txtAgencyIdUtil.PasswordChar = new char();
                txtAgencyIdPwd.PasswordChar = new char();
                txtMachineIdOldPwd.PasswordChar = new char();
                txtMachineIdPwd.PasswordChar = new char();
            }

            // A command-line agency id wins. Otherwise the id is IdAgencyUtil without its first
            // three characters; for example, "ABC1234" shows "1234".
            if (strIdAgency.Length > 0)
                txtAgencyId.Text = strIdAgency;
            else if (IdAgencyUtil.Length > 0)
                txtAgencyId.Text = IdAgencyUtil.Substring(3, IdAgencyUtil.Length - 3);
            txtAgencyIdUtil.Text = IdAgencyUtil; 
            txtAgencyIdPwd.Text = PwdAgency; 
                
            txtMachineId.Text = IdMachine; 
            txtMachineIdOldPwd.Text = OldPwdMachine; 
            txtMachineIdPwd.Text = PwdMachine; 
            
            // An unknown date appears as DateTime.MinValue in long date form.
            AgencyExpirary.Text = dtIdAgencyDate.ToLongDateString(); 
            MachineExpirary.Text = dtIdMachineDate.ToLongDateString(); 

            // In unattended modes the buttons are disabled, so no manual action can run alongside
            // StartRALNEVO.
            if (iMode > 0)
            {
                GenerateMachineId.Enabled = false;
                ActivateMachineId.Enabled = false;
                EditAgency.Enabled = false;
                EditMachineId.Enabled = false;
            }
        }

        /// <summary>
        /// Activated fires each time the form gains focus. The flag limits StartRALNEVO to the
        /// first activation.
        /// </summary>
        private void Form1_Activated(object sender, System.EventArgs e)
        {
            if (init_once)
            {
                // Causes everything to refresh and then StartRALNEVO
                this.Refresh();
      
                // The flag is cleared before StartRALNEVO, because its modal dialogs return focus
                // to this form and raise Activated again. If the flag were still set, StartRALNEVO
                // would start again inside itself.
                init_once = false;
                StartRALNEVO();
            }
        }

        /// <summary>
        /// The manual edit stamps the agency date with today and saves it to windent.ini only when
        /// the dialog ends with OK.
        /// </summary>
        private void Edit_Agency(object sender, System.EventArgs e)
        {
            if (Edit_Agency())
            {
                dtIdAgencyDate = DateTime.Now; 
                AgencyExpirary.Text = dtIdAgencyDate.ToLongDateString(); 
                StoreRALNEVOIniInfo();
            }
        }

        private bool Edit_Agency()
        {
            // The dialog starts with the current user and password. It must end with
            // DialogResult.OK for its values to be copied back.
            EVTATEC.RalnevoInfo frmAgency = new EVTATEC.RalnevoInfo(IdAgencyUtil, PwdAgency);
            frmAgency.ShowDialog();
                
            DialogResult dr = frmAgency.DialogResult;
            if (dr == DialogResult.OK)
            {
                IdAgencyUtil = frmAgency.GetAgencyUtilId(); 
                PwdAgency = frmAgency.GetAgencyUtilPwd();
                txtAgencyIdUtil.Text = IdAgencyUtil; 
                txtAgencyIdPwd.Text = PwdAgency; 
                // Assumes the user id has at least three characters, since the agency id shown is
                // the text after them.
                txtAgencyId.Text = IdAgencyUtil.Substring(3, IdAgencyUtil.Length - 3);

                return true; 
            } 
            return false; 
        }

        private void Edit_MachineId(object sender, System.EventArgs e)
        {
            // A manual machine edit counts as a fresh activation date and is saved at once.
            if (Edit_MachineId())
            {
                dtIdMachineDate = DateTime.Now; 
                MachineExpirary.Text = dtIdMachineDate.ToLongDateString(); 
                StoreRALNEVORegistryInfo(RegUpdate.enForMachine);
            }
        }


        private bool Edit_MachineId()
        {
            // The dialog gets all three machine values. On OK they replace the fields and the text
            // boxes, and on any other result nothing changes.
            EVTATEC.RalnevoMachineId frmMachineId = new EVTATEC.RalnevoMachineId(IdMachine, PwdMachine, OldPwdMachine);
            frmMachineId.ShowDialog();
                
            DialogResult dr = frmMachineId.DialogResult;
            if (dr == DialogResult.OK)
            {
                IdMachine = frmMachineId.GetMachineId();
                PwdMachine = frmMachineId.GetMachinePwd();
                OldPwdMachine = frmMachineId.GetMachineOldPwd();

                txtMachineId.Text = IdMachine;
                txtMachineIdOldPwd.Text = OldPwdMachine;
                txtMachineIdPwd.Text = PwdMachine;

                return true; 
            } 
            return false; 
        }
     
        /// <summary>
        /// Uses the agency login to ask the service for a new machine id and password, which arrive
        /// through the ref arguments, and then confirms them with a second call. A non-empty
        /// strRetVal from either call is an XML error, which is shown and makes the method return
        /// false. Exceptions such as network or configuration errors are shown and also return
        /// false.
        /// </summary>
        private bool Generate_MachineId()
        {
            String strRetVal = string.Empty;
            try
            {
                EVTATEC.ServGenererIDMachineClient.ServGenerIdMachnClient svcGenererIDClient =
                    new EVTATEC.ServGenererIDMachineClient.ServGenerIdMachnClient("BasicHttpBinding_IServGenerIdMachn");

                svcGenererIDClient.ClientCredentials.UserName.UserName = IdAgencyUtil;
                svcGenererIDClient.ClientCredentials.UserName.Password = PwdAgency; 

                // The binding comes from the named configuration entry, but its address is
                // replaced here by strRALNEVOServer plus the service path.
                svcGenererIDClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(strRALNEVOServer + "/TIP/OP/OPY_InscSuspAgenc/OPY1_ServGenerIdMachn_svc/ServGenerIdMachn.svc"); 
               
                // Fills strIdAgency from IdAgencyUtil when no command-line value was given. The
                // field keeps that value for every later call.
                if (strIdAgency.Length == 0)
                    strIdAgency = IdAgencyUtil.Substring(3, IdAgencyUtil.Length - 3);
                svcGenererIDClient.GenererIDMachine(ref strRetVal, strIdAgency, IdAgencyUtil, PwdAgency,
                    ref IdMachine, ref PwdMachine); 
                strDebug = "GenererIDMachine : strNoIntervenant = " + strIdAgency  
                    + " IdAgencyUtil = " + IdAgencyUtil 
                    + " IdMachine = " + IdMachine;
                ToDebug(strDebug);
                
                if (strRetVal.Length > 0)
                {
                    DisplayRALNEVOError(strRetVal);
                    svcGenererIDClient.Close(); 
                    return false; 
                }
                          
                // The second call confirms the newly received id and password. Only when it
                // returns no error text does the caller go on to activation.
                svcGenererIDClient.ConfirmerGenerationIDMachine(ref strRetVal, strIdAgency, IdMachine, PwdMachine);
             
                if (strRetVal.Length > 0)
                {
                    strDebug = "ConfirmerGenerationIDMachine : strIdAgency =" 
                          + strIdAgency 
                          + " IdDeveloper = " + IdDeveloper 
                          + " IdMachine = " + IdMachine;
                    ToDebug(strDebug);

                    DisplayRALNEVOError(strRetVal);
                    svcGenererIDClient.Close();
                    return false; 
                }

                svcGenererIDClient.Close();
                return true; 
            }
            catch (Exception ex)
            {
                DisplayError(ex);
                return false;
            }
        }
 
        /// <summary>
        /// Activation sends the current machine password and receives a replacement in
        /// strNouvPwdMachine, then confirms with both passwords. The fields rotate only after both
        /// calls succeed, so a failure leaves the previous password in place.
        /// </summary>
        private bool Activate_MachineId()
        {
            String strRetVal = string.Empty;
            String strNouvPwdMachine = string.Empty;

            try
            {
                EVTATEC.ServActivIdMachineClient.ServActivIdMachnClient svcActivIDClient =
                    new EVTATEC.ServActivIdMachineClient.ServActivIdMachnClient("BasicHttpBinding_IServActivIdMachn");

                svcActivIDClient.ClientCredentials.UserName.UserName = IdAgencyUtil;
                svcActivIDClient.ClientCredentials.UserName.Password = PwdAgency; 

                svcActivIDClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(strRALNEVOServer + "/TIP/OP/OPY_InscSuspAgenc/OPY1_ServActivIdMachn_svc/ServActivIdMachn.svc"); 

                strDebug = "ActiverIDMachine : IdDeveloper = " + IdDeveloper 
                          + " IdMachine = " + IdMachine;
                ToDebug(strDebug);

                if (strIdAgency.Length == 0)
                    strIdAgency = IdAgencyUtil.Substring(3, IdAgencyUtil.Length - 3);
                // strIdAgency is filled the same way as in Generate_MachineId, because activation
                // can be called without a generation step first.
                svcActivIDClient.ActiverIDMachine(ref strRetVal, strIdAgency, IdMachine, PwdMachine, ref strNouvPwdMachine);

                if (strRetVal.Length > 0)
                {
                    DisplayRALNEVOError(strRetVal);
                    svcActivIDClient.Close();
                    return false; 
                }

                strDebug = "ConfirmerActivationIdMachine : IdDeveloper = " + IdDeveloper 
                          + " IdMachine = " + IdMachine;
                ToDebug(strDebug);
				
                // The client is closed before the result is checked, so it is released in both the
                // success and the error case.
                svcActivIDClient.ConfirmerActivationIdMachine(ref strRetVal, strIdAgency, IdMachine, PwdMachine, strNouvPwdMachine);
                svcActivIDClient.Close();
                if (strRetVal.Length > 0)
                {
                    DisplayRALNEVOError(strRetVal);
                    return false; 
                }

                txtMachineId.Text = IdMachine;
                // The text boxes show the just-replaced password as the old one and the service's
                // new password as current.
                txtMachineIdOldPwd.Text = PwdMachine;
                txtMachineIdPwd.Text = strNouvPwdMachine;

                // The old password must be saved before PwdMachine is overwritten, or the previous
                // value would be lost.
                OldPwdMachine = PwdMachine; 
                PwdMachine = strNouvPwdMachine;

                strDebug = "ActiverIDMachine : PwdMachine renewed";
                ToDebug(strDebug);

                return true; 
            }
            catch (Exception ex)
            {
                DisplayError(ex);
                return false; 
            }
        }

        /// <summary>
        /// Downloads the error file with the machine login. DemanderLot returns a zip, which is
        /// saved, unpacked and then acknowledged with CorrellerDemander. An error text writes ERROR
        /// but the download continues, and a later file name replaces that result. With no output,
        /// nothing is written to the results file and no acknowledgement is sent.
        /// </summary>
        private void Request_Errors(string _strTypeOfFormat)
        {
            EVTATEC.ServDestiFichErrClient.ServDestiFichErrClient svcErrorClient = 
                new EVTATEC.ServDestiFichErrClient.ServDestiFichErrClient("IServDestiFichErr_Endpoint");
            EVTATEC.ServDestiFichErrClient.EnteteRALNEVO ralnevoHeader = new EVTATEC.ServDestiFichErrClient.EnteteRALNEVO();

            ralnevoHeader.IdEntIntvnEchg = strIdAgency;
            ralnevoHeader.NoDevprLogcl = IdDeveloper;

            svcErrorClient.ClientCredentials.UserName.UserName = IdMachine;
            svcErrorClient.ClientCredentials.UserName.Password = PwdMachine;
            // Only the address URI is replaced. The configured identity and headers are copied
            // from the existing endpoint address.
            svcErrorClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(strRALNEVOServer + @"/tip/OP/OPX_GereEchgInfoPaimt/OPX1_ServTranfMsgFich_svc/ServDestiFichErr.svc"),
                svcErrorClient.Endpoint.Address.Identity, svcErrorClient.Endpoint.Address.Headers);

            string strIdDemand = string.Empty;
            string strIdRequest = string.Empty;
            string strTypeOfFormat = string.Empty;
            string strError = string.Empty;
            string strFileName = string.Empty;
            byte[] output = null;

            strTypeOfFormat = _strTypeOfFormat;
            string strRALNEVOFile = string.Empty;

            strDebug = "Request_Errors : strIdAgency = " + strIdAgency + " IdDeveloper = " + IdDeveloper;
            ToDebug(strDebug);

            try
            {
                svcErrorClient.DemanderLot(ref ralnevoHeader,
                                           strTypeOfFormat,
                                           ref  output,
                                           ref strIdRequest,
                                           ref strIdDemand,
                                           ref strError);
                // Error text from the service is shown, but processing continues in case output
                // was still returned.
                if (strError.Length > 0)
                {
                    this.ToRALNEVOResultsFile("ERROR");
                    DisplayRALNEVOError(strError);
                }
                if (!string.IsNullOrEmpty(ralnevoHeader.NoEchgFich))
                {
                    strRALNEVOFile = ralnevoHeader.NoEchgFich;
                }

                if (output != null && output.Length > 0)
                {
                    // Write output as a zip file
                    string strZipFile = Application.StartupPath + "\\RequestErrors.zip";

                    strDebug = "Request_Errors : sFileName = " + strZipFile;
                    ToDebug(strDebug);
                    
                    // CreateNew throws if RequestErrors.zip already exists. The catch below then
                    // writes ERROR to the results file and shows the exception.
                    using (FileStream fs = new FileStream(strZipFile,
                        FileMode.CreateNew))
                    {
                        fs.Write(output, 0, output.Length);
                        fs.Flush();
                        fs.Close();
                    }
                    // Unzip the file 
                    string strFile = string.Empty;
                    // UnZipFile extracts into the current working directory and returns the last
                    // extracted name, or null after an exception. An empty or null result is
                    // recorded as ERROR.
                    strFile = UnZipFile(strZipFile, ref strFile);
                    
                    // Return unzipped file name (should be TEC) 
                    if (!string.IsNullOrEmpty(strFile))
                    {
                        ToRALNEVOResultsFile(strFile);
                    }
                    else
                        ToRALNEVOResultsFile("ERROR");

                    // Delete zip file 
                    File.Delete(strZipFile);

                    // Return Ack
                    svcErrorClient.CorrellerDemander(strIdDemand,
                                                   ref ralnevoHeader,
                                                   ref strError);
                }
                svcErrorClient.Close();
            }
            catch (Exception ex)
            {
                this.ToRALNEVOResultsFile("ERROR");
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Mode 1. Both input files are re-encoded as UTF-8 copies beside the executable, zipped
        /// under the batch number and sent. Then the copies and the zip are deleted, whether or not
        /// the send worked.
        /// </summary>
        private void ProcessBatchFile()
        {
            // Declarations 
            string strUTF8FCFile = string.Empty;
            string strUTF8DPFile = string.Empty;
            
            // Create UTF 8 Files 
            CreateUTF8EncodedFile(strFCFile, ref strUTF8FCFile);
            CreateUTF8EncodedFile(strDPFile, ref strUTF8DPFile);

            // Need to Create Zip files for each and pass the name to send files
            string strZipFileName = string.Empty;
            if (CreateZipFiles(strUTF8FCFile, strUTF8DPFile, ref strZipFileName))
            {
                // Send files 
                SendBatchFiles(strZipFileName, "01");
            }
            strDebug = "File.Delete :" + strUTF8FCFile;
            ToDebug(strDebug);
            // Only non-empty names are deleted. A name stays empty when its step failed before the
            // name was set.
            if (strUTF8FCFile.Length > 0)
                File.Delete(strUTF8FCFile);

            strDebug = "File.Delete :" + strUTF8DPFile;
            ToDebug(strDebug);
            if (strUTF8DPFile.Length > 0)
                File.Delete(strUTF8DPFile);

            strDebug = "File.Delete :" + strZipFileName;
            ToDebug(strDebug);
            if (strZipFileName.Length > 0)
                File.Delete(strZipFileName);
        }

        /// <summary>
        /// Reads the whole file, decodes each byte as Latin-1 (code page 28591), and writes a UTF-8
        /// copy with a byte order mark into the startup folder under the same file name. For
        /// example, byte E9 becomes é and is written as C3 A9. Returns false after showing any
        /// exception.
        /// </summary>
        private bool CreateUTF8EncodedFile(string strFile, ref string strUTF8File)
        {
            try
            {
                // Declaration 
                FileStream aStream = File.OpenRead(strFile);
                byte[] buffer = new byte[aStream.Length];
                aStream.Read(buffer, 0, buffer.Length);
                aStream.Close();

                // The copy keeps only the source's file name, so it lands in the startup folder
                // whatever folder the source came from.
                strUTF8File = Application.StartupPath + "\\" + ParseFileName(strFile);

                strDebug = "CreateUTF8EncodedFile : strFile = " + strFile + " strUTF8File = " + strUTF8File;
                ToDebug(strDebug);

                FileStream outputStream = File.Create(strUTF8File);

                // Note that we use "true" as the parameter so that the Byte Order Mark (BOM) is 
                // added at the beginning of the file which allows the French charactesr to 
                // appear as they should 
                System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding(true);
                // For UTF8Encoding(true) the preamble is the three bytes EF BB BF. They are
                // written before any content.
                byte[] preamble = utf8.GetPreamble();

                outputStream.Write(preamble, 0, preamble.Length);

                char[] chars = new char[buffer.Length];

                // This ensures that extended characters are properly decoded. 
                // Note that Latin-1 is used since we want to take the raw bytes and convert each 
                // one to the char (Unicode) type. If some other code page were used, we'd 
                // end up losing data (some characters wouldn't properly be converted). 
                System.Text.Encoding.GetEncoding(28591).GetChars(buffer, 0, buffer.Length, chars, 0);

                // Convert back to UTF8 
                byte[] utf8Chars = utf8.GetBytes(chars);
                outputStream.Write(utf8Chars, 0, utf8Chars.Length);
                outputStream.Close();

                return true;
            }
            catch (Exception ex)
            {
                DisplayError(ex);
                return false;
            }
        }
        /// <summary>
        /// Zips the two UTF-8 copies into &lt;batch number&gt;.zip in the startup folder at
        /// compression level 5. It returns false without making a zip when the DP path, FC path or
        /// batch number is empty. strZipFileName is set before writing, so the caller can delete a
        /// partial zip.
        /// </summary>
        private bool CreateZipFiles(string strUTF8FCFile, string strUTF8DPFile, ref string strZipFileName)
        {
            if (strDPFile.Length > 0 && strFCFile.Length > 0 && strRAMBatchNO.Length > 0)
            {
                try
                {
                    // Declaration 
                    ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();

                    // 16 Character file name
                    strZipFileName = Application.StartupPath + "\\" + strRAMBatchNO + ".zip";

                    strDebug = "CreateZipFiles : strZipFileName = " + strZipFileName;
                    ToDebug(strDebug);
                    
                    // Set up the output path for the zip file 
                    ICSharpCode.SharpZipLib.Zip.ZipOutputStream s =
                        new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(strZipFileName));

                    s.SetLevel(5);

                    // Put the CDF file in the zip 
                    // Put the DET file in the zip 
                    if (ZipAFile(strUTF8FCFile, crc, s) && ZipAFile(strUTF8DPFile, crc, s))
                    {
                        s.Finish();
                        s.Close();
                        return true;
                    }

                    // A failed entry still finishes and closes the stream, so the file handle is
                    // released before the caller deletes the zip.
                    s.Finish();
                    s.Close();

                    return false;
                }
                catch (Exception ex)
                {
                    DisplayError(ex);
                    return false; 
                }
            }
            
            return false; 
        }

        /// <summary>
        /// Extracts each file entry into the current working directory and returns the name of the
        /// last file written. Entries whose full path falls outside that directory are skipped, and
        /// so are directory entries, which have an empty file name. Any exception is shown and null
        /// is returned.
        /// </summary>
        private String UnZipFile(String strFileName, ref string strReturnVal)
        {
            try
            {
                // Declaration 
                strDebug = "UnZipFile :strFileName = " + strFileName;
                ToDebug(strDebug); 

                ICSharpCode.SharpZipLib.Zip.ZipInputStream s =
                        new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(strFileName));

                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;

                string baseDir = Path.GetFullPath(Directory.GetCurrentDirectory());
                // Adding the trailing separator makes the prefix test exact, so a base of C:\app
                // does not match C:\app2\x.
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    baseDir += Path.DirectorySeparatorChar;

                // Loop through the zip entries 
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);

                    strDebug = "UnZipFile : " + fileName;
                    ToDebug(strDebug); 
                
                    // An entry name such as "..\x" resolves outside baseDir, fails the StartsWith
                    // test and is not written.
                    string entryPath = Path.GetFullPath(Path.Combine(baseDir, theEntry.Name));

                    if (fileName != String.Empty
                        && entryPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the one file will be returned 
                        strReturnVal = fileName; 

                        FileStream streamWriter = File.Create(entryPath);

                        // Copies the current entry in 2048-byte chunks until Read returns 0, which
                        // marks the end of that entry.
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            } 
                            else 
                            {
                                break;
                            }
                        }

                        streamWriter.Close();
                    }
                }

                s.Close(); 

                return strReturnVal; 
            }
            catch (Exception ex)
            {
                DisplayError(ex);
                return null; 
            }
        }

        /// <summary>
        /// Returns the text after the last backslash, or after the last slash when there is no
        /// backslash; for example, "C:\dir\f.txt" gives "f.txt". A separator at index 0 fails the
        /// iPos &gt; 0 test, so "\f.txt" is returned whole.
        /// </summary>
        private string ParseFileName(string strFullFileNamePath)
        {
            // Could use FileInfo, however not sure that this will be written in 
            // Win32 Toolkit....
            int iPos = strFullFileNamePath.LastIndexOf('\\');
            if (iPos < 0)
                iPos = strFullFileNamePath.LastIndexOf('/');

            if (iPos > 0)
                return strFullFileNamePath.Substring((iPos + 1), (strFullFileNamePath.Length - (iPos + 1)));
            else
                return strFullFileNamePath;
        }

        /// <summary>
        /// Adds one whole file to the open zip under its bare file name. The size and CRC are set
        /// before PutNextEntry, so the entry header carries them. The shared Crc32 is reset for
        /// each file, and the stream is left open for the next entry.
        /// </summary>
        private bool ZipAFile(string strFile, 
                                      ICSharpCode.SharpZipLib.Checksum.Crc32 crc,
                                      ICSharpCode.SharpZipLib.Zip.ZipOutputStream s)
        {
            try
            {
                strDebug = "ZipAFile : strFile = " + strFile;
                ToDebug(strDebug); 
                
                FileStream fs = File.OpenRead(strFile);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                        
                // Use only the file name when zipping 
                string strEntryName = string.Empty;
                int iPos = strFile.LastIndexOf('\\');
                if (iPos < 0)
                    iPos = strFile.LastIndexOf('/');

                if (iPos > 0)
                    strEntryName = strFile.Substring((iPos + 1), (strFile.Length - (iPos + 1)));
                else
                    strEntryName = strFile;

                ICSharpCode.SharpZipLib.Zip.ZipEntry entry = 
                                new ICSharpCode.SharpZipLib.Zip.ZipEntry(strEntryName);

                entry.DateTime = DateTime.Now;
                entry.Size = fs.Length;

                fs.Close();

                // Without Reset the checksum would carry over from the previous file and give the
                // second entry a wrong CRC.
                crc.Reset();
                crc.Update(buffer);
                entry.Crc = crc.Value;

                s.PutNextEntry(entry);

                s.Write(buffer, 0, buffer.Length);

                return true; 
            }
            catch (Exception ex)
            {
                DisplayError(ex);
                return false; 
            }
        }

        /// <summary>
        /// Sending takes three steps. InitierEnvoi opens an exchange and fills the header.
        /// EnvoyerLotFichier uploads the zip bytes and returns a sent id in strIdEnvoye.
        /// CorrellerEnvoyer acknowledges that id. The results file gets the sent id only when every
        /// step reports no error; each failure writes ERROR.
        /// </summary>
        private void SendBatchFiles(string strBatchFile, string _strTypeOfFormat)
        {
            string strRetVal = string.Empty;

            EVTATEC.ServDestiDPClient.ServDestiDPClient svcDestinataireDP
            = new EVTATEC.ServDestiDPClient.ServDestiDPClient("IServDestiDP_Endpoint");
        
            EVTATEC.ServDestiDPClient.EnteteRALNEVO ralnevoHeader = new EVTATEC.ServDestiDPClient.EnteteRALNEVO();
        
            ralnevoHeader.IdEntIntvnEchg = strIdAgency;
            ralnevoHeader.NoDevprLogcl = IdDeveloper;

            svcDestinataireDP.ClientCredentials.UserName.UserName = IdMachine;
            svcDestinataireDP.ClientCredentials.UserName.Password = PwdMachine;
            svcDestinataireDP.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(strRALNEVOServer + @"/tip/OP/OPX_GereEchgInfoPaimt/OPX1_ServTranfMsgFich_svc/ServDestiDP.svc"),
                svcDestinataireDP.Endpoint.Address.Identity, svcDestinataireDP.Endpoint.Address.Headers);

            string strIdEnvoyer = string.Empty;
            string strIdEnvoi = strBatchFile;

            try
            {
                strDebug = "SendBatchFiles : svcDestinataire.InitierEnvoi "; 
                ToDebug(strDebug);

                // The header comes back filled in and is passed by ref to the later calls, so they
                // belong to the same exchange.
                svcDestinataireDP.InitierEnvoi(ref ralnevoHeader, ref strRetVal);
                if (strRetVal.Length > 0)
                {
                    this.ToRALNEVOResultsFile("ERROR"); 
                    DisplayRALNEVOError(strRetVal);
                    svcDestinataireDP.Close();
                    return;
                }

                strIdEnvoyer = ralnevoHeader.NoEchgFich;
            }
            catch (Exception ex)
            {
                this.ToRALNEVOResultsFile("ERROR"); 
                DisplayError(ex);
                return;
            }

            string strIdEnvoye = string.Empty;
            string strTypeOfFormat = _strTypeOfFormat;

            try
            {
                string strZipEntry = string.Empty;
                int iPos = strBatchFile.LastIndexOf('\\');
                if (iPos < 0)
                    iPos = strBatchFile.LastIndexOf('/');

                if (iPos > 0)
                    strZipEntry = strBatchFile.Substring((iPos + 1), (strBatchFile.Length - (iPos + 1)));
                else
                    strZipEntry = strBatchFile;
   
                strRetVal = string.Empty;
                strDebug = "SendBatchFiles : wsSendBatchFiles.EnvoyerLotFichier  strZipEntry = " + strZipEntry;
                ToDebug(strDebug); 

                using (FileStream fs = new FileStream(strBatchFile,
                    FileMode.Open))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        try
                        {
                            // The zip is read in one piece, so the (int) cast assumes the file
                            // fits in an int length.
                            svcDestinataireDP.EnvoyerLotFichier(_strTypeOfFormat,
                                                    Path.GetFileName(strZipEntry),
                                                    br.ReadBytes((int)fs.Length),
                                                    ref strIdEnvoye,
                                                    ref ralnevoHeader,
                                                    ref strRetVal);
                        }
                        catch (Exception ex)
                        {
                            this.ToRALNEVOResultsFile("ERROR");
                            DisplayError(ex);
                        }
                        finally
                        {
                            if (br != null)
                                br.Close();
                        }

                        // Success needs both an empty error text and a non-empty sent id. An
                        // exception in the upload leaves the id empty and takes the error branch.
                        if (strRetVal.Length == 0 && strIdEnvoye.Length > 0)
                        {
                            // Send back Ack
                            try
                            {
                                svcDestinataireDP.CorrellerEnvoyer(strIdEnvoye,
                                                    ref ralnevoHeader,
                                                    ref strRetVal);
                                // An error returned by the acknowledgement leaves the results file
                                // untouched, so no id is recorded for that run.
                                if (strRetVal.Length == 0)
                                    this.ToRALNEVOResultsFile(strIdEnvoye);

                            }
                            catch (Exception ex)
                            {
                                this.ToRALNEVOResultsFile("ERROR");
                                DisplayError(ex);
                                return;
                            }
                            
                        }
                        else
                        {
                            // Even after a failure the exchange is acknowledged with whatever id
                            // came back, which may be empty. If that call throws, the outer catch
                            // writes ERROR again.
                            this.ToRALNEVOResultsFile("ERROR");
                            DisplayRALNEVOError(strRetVal);
                            // Send back Ack
                            svcDestinataireDP.CorrellerEnvoyer(strIdEnvoye,
                                                    ref ralnevoHeader,
                                                    ref strRetVal);
                        }
                    }
                }
                svcDestinataireDP.Close();
            }
            catch (Exception ex)
            {
                this.ToRALNEVOResultsFile("ERROR");
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Turns the service's XML error reply into readable text, then shows it and logs it
        /// through DisplayError.
        /// </summary>
        public void DisplayRALNEVOError(String strErrorXML)
        {
            String strError = string.Empty;

            ParseRAMQXMLString(strErrorXML, ref strError); 
                    
            DisplayError(strError);
        }

        /// <summary>
        /// Each Erreur element adds "Erreur: " plus its inner XML. Each CodeErreur element adds a
        /// new line, "CodeErreur: " and its inner XML. Any other element is ignored. A reply that
        /// is not well-formed XML throws XmlException to the caller.
        /// </summary>
        public String ParseRAMQXMLString(String strErrorXML, ref String strError)
        {
            // Declaration 
            XmlTextReader xmlr = new XmlTextReader(strErrorXML, XmlNodeType.Document, null);
            // With a null resolver, external entities and DTDs named in the reply are not fetched.
            xmlr.XmlResolver = null;

            while (xmlr.Read())
            {
                // Move to fill in the attribute values too.
                xmlr.MoveToElement();

                if (xmlr.Name == "Erreur" && xmlr.NodeType == XmlNodeType.Element)
                {
                    strError = strError + xmlr.Name;
                    strError = strError + ": ";
                    // ReadInnerXml moves the reader past the element, and the CodeErreur test
                    // below checks the node it lands on in the same pass.
                    strError = strError + xmlr.ReadInnerXml();
                }
                if (xmlr.Name == "CodeErreur" && xmlr.NodeType == XmlNodeType.Element)
                {
                    strError = strError + "\n";
                    strError = strError + xmlr.Name;
                    strError = strError + ": ";
                    strError = strError + xmlr.ReadInnerXml();
                }
            }

            xmlr.Close();
            return strError;
        }

        /// <summary>
        /// Mode 3. This works like Request_Errors but against the statement service, and error text
        /// from DemanderLot is not shown. An empty download writes ERROR and is still acknowledged.
        /// </summary>
        private void Request_StatementOfAccounts(string _strTypeOfFormat)
        {
            EVTATEC.ServDestiECClient.ServDestiECClient svcStatementOfAccountsClient =
                new EVTATEC.ServDestiECClient.ServDestiECClient("IServDestiEC_Endpoint");
            EVTATEC.ServDestiECClient.EnteteRALNEVO ralnevoHeader = new EVTATEC.ServDestiECClient.EnteteRALNEVO();

            ralnevoHeader.IdEntIntvnEchg = strIdAgency;
            ralnevoHeader.NoDevprLogcl = IdDeveloper;

            svcStatementOfAccountsClient.ClientCredentials.UserName.UserName = IdMachine;
            svcStatementOfAccountsClient.ClientCredentials.UserName.Password = PwdMachine;
            svcStatementOfAccountsClient.Endpoint.Address =
                new System.ServiceModel.EndpointAddress(new Uri(strRALNEVOServer + @"/tip/OP/OPX_GereEchgInfoPaimt/OPX1_ServTranfMsgFich_svc/ServDestiEC.svc"),
                    svcStatementOfAccountsClient.Endpoint.Address.Identity, svcStatementOfAccountsClient.Endpoint.Address.Headers);

            string strIdDemand = string.Empty;
            string strIdRequest = string.Empty;
            string strTypeOfFormat = string.Empty;
            string strError = string.Empty;
            string strFileName = string.Empty;
            byte[] output = null;

            strTypeOfFormat = _strTypeOfFormat;
            string strRALNEVOFile = string.Empty;

            try
            {
                // Request EC 
                svcStatementOfAccountsClient.DemanderLot(ref ralnevoHeader,
                                           strTypeOfFormat,
                                           ref  output,
                                           ref strIdRequest,
                                           ref strIdDemand,
                                           ref strError);

                if (!string.IsNullOrEmpty(ralnevoHeader.NoEchgFich))
                {
                    strRALNEVOFile = ralnevoHeader.NoEchgFich;
                }

                if (output != null && output.Length > 0)
                {
                    // Write output as a zip file
                    string strZipFile = Application.StartupPath + "\\StatmentofAccounts.zip";

                    strDebug = "Request_StatementOfAccounts : sFileName = " + strZipFile;
                    ToDebug(strDebug);
                    using (FileStream fs = new FileStream(strZipFile,
                        FileMode.CreateNew))
                    {
                        fs.Write(output, 0, output.Length);
                        fs.Flush();
                        fs.Close();
                    }

                    // Unzip the file 
                    string strFile = string.Empty;
                    strFile = UnZipFile(strZipFile, ref strFile);
                    // Return unzipped file name (should be EC) 
                    if (!string.IsNullOrEmpty(strFile))
                    {
                        ToRALNEVOResultsFile(strFile);
                    }
                    else
                        ToRALNEVOResultsFile("ERROR");

                    // Delete zip file 
                    File.Delete(strZipFile);

                    // Return Ack
                    svcStatementOfAccountsClient.CorrellerDemander(strIdDemand,
                                                   ref ralnevoHeader,
                                                   ref strError);
                }
                else
                {
                    this.ToRALNEVOResultsFile("ERROR");
                    svcStatementOfAccountsClient.CorrellerDemander(strIdDemand,
                                                       ref ralnevoHeader,
                                                       ref strError);
                }
                svcStatementOfAccountsClient.Close();
            }
            catch (Exception ex)
            {
                this.ToRALNEVOResultsFile("ERROR");
                DisplayError(ex);
            }
        }
        /// <summary>
        /// Encodes the text as UTF-16, encrypts it with Rijndael using the static key and iv
        /// (defaults: 128-bit blocks, CBC, PKCS7 padding), and returns base64. For example, "abc"
        /// is 6 bytes, pads to one 16-byte block and gives 24 base64 characters.
        /// </summary>
        private String Encrypt(String plainText)
        {
            // Get an encryptor.
            RijndaelManaged rm = new RijndaelManaged();
            ICryptoTransform encryptor = rm.CreateEncryptor(key, iv);

            // Encrypt the data.
            byte[] plainTextByteArray = Encoding.Unicode.GetBytes(plainText);
            return Convert.ToBase64String(encryptor.TransformFinalBlock(plainTextByteArray, 0, plainTextByteArray.Length));
        }

        /// <summary>
        /// Reverses Encrypt with the same key and iv. Input that is not base64 throws
        /// FormatException, and ciphertext made with other key material usually fails the padding
        /// check and throws CryptographicException.
        /// </summary>
        private String Decrypt(String encryptedText)
        {
            // Get a decryptor that uses the same key and IV as the encryptor.
            RijndaelManaged rm = new RijndaelManaged();
            ICryptoTransform decryptor = rm.CreateDecryptor(key, iv);

            // Now decrypt the previously encrypted message using the decryptor
            // obtained in the above step.
            byte[] encryptedTextByteArray = Convert.FromBase64String(encryptedText);

            return Encoding.Unicode.GetString(decryptor.TransformFinalBlock(encryptedTextByteArray, 0, encryptedTextByteArray.Length));
        }
    }
}
