/*
 * Opens the Alchemex reporting tools either from the form's buttons or automatically on load,
 * depending on the constructor arguments. The full constructor stores the database credentials,
 * the chosen module and the report name and folder, filling in defaults for empty company name,
 * repository path and version. FMain_Load then checks that a catalog was given and either opens
 * one tool or runs a named report, and closes the form afterwards. LaunchSmartReport works through
 * an Integrator configured with session variables. The by-name, update, backup and restore paths
 * work directly on the first repository of an Alchemex Application object.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Alchemex.NET.Integration.SDK;
using App = Alchemex.NET.Application;
using Repository = Alchemex.NET.Repository;
using Report = Alchemex.NET.Report;
using Folder = Alchemex.NET.Folder;

namespace VsEPEAlchemex
{
    /// <summary>
    /// Values are cast from the integer Module argument: 0 RptMenu, 1 RptAdmin, 2 RptMgr, 3
    /// RptView, 4 RptByName. With RptMenu, or any integer outside 0 to 4, FMain_Load launches
    /// nothing and the form stays open with its buttons.
    /// </summary>
    enum SmartModule
    {
        RptMenu,
        RptAdmin,
        RptMgr,
        RptView,
        RptByName
    }

    public partial class FMain : Form
    {
        /// <summary>
        /// The same value fills both the server and the catalog of each connection. If it is empty,
        /// FMain_Load reports bad parameters and closes the form.
        /// </summary>
        private string      Catalog         = "";
        private string      UserID          = "";
        private string      UserPwd         = "";
        /// <summary>
        /// Stays RptMenu when the parameterless constructor is used.
        /// </summary>
        private SmartModule RptMod          = SmartModule.RptMenu;
        private string      RptName         = "";
        private string      RptFolder       = "";
        private string      RepositoryPath  = "";
        private string      RegCompanyName  = "";
        /// <summary>
        /// Remains "0" unless a non-empty Version is passed.
        /// </summary>
        private string      ProdVersion     = "0";

        /// <summary>
        /// Leaves Catalog empty, so FMain_Load shows the parameter error and closes the form
        /// straight away.
        /// </summary>
        public FMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CoName, ReposPath and Version must not be null, because their Length is read. Empty
        /// values fall back to defaults, while the other strings are stored as given.
        /// </summary>
        public FMain(string DSN, string ID, string Pwd, int Module, string Name, string Folder,
            string CoName, string ReposPath, string Version)
        {
            InitializeComponent();

            string      exePath ;
            FileInfo    fi ;
            string      curPath ;

            // Set the application directory to be the
            // directory from which this assembly was loaded
            exePath = Application.ExecutablePath ;
            // The current directory is switched to the executable's folder, so relative paths
            // resolved through it point beside the program rather than wherever it was started
            // from.
            fi = new FileInfo(exePath) ;
            curPath = fi.DirectoryName ;
            Directory.SetCurrentDirectory(curPath) ;

            Catalog     = DSN;
            UserID      = ID;
            UserPwd     = Pwd;
            RptMod      = (SmartModule)Module;
            RptName     = Name;
            RptFolder   = Folder;

            if (CoName.Length == 0)
                RegCompanyName = "Sage" ;
            else
                RegCompanyName = CoName ;

            // Set the repository used by Alchemex
            if (ReposPath.Length == 0)
            {
                // On a typical Windows install this gives
                // C:\ProgramData\Alchemex\AlchemexSmartReporting\MetaData.
                RepositoryPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                RepositoryPath += "\\Alchemex\\AlchemexSmartReporting\\MetaData";
            }
            else
                RepositoryPath = ReposPath;

            if (Version.Length > 0)
                ProdVersion = Version;
        }

        /// <summary>
        /// A new Integrator is built on every call, and the licence library is loaded before any
        /// connection details are set. Only RptAdmin, RptMgr and RptView launch a tool; any other
        /// value configures the Integrator and does nothing. Exceptions are shown in a message box
        /// and not rethrown.
        /// </summary>
        private void LaunchSmartReport(SmartModule module)
        {
            try
            {
                Integrator integrator = null ;

                integrator = new Integrator();

                integrator.LoadLicenseIntegrationLibrary();

                integrator.DatabaseConnectionDetails.Catalog = Catalog;
                integrator.DatabaseConnectionDetails.Server = Catalog;
                integrator.DatabaseConnectionDetails.UserName = UserID;
                integrator.DatabaseConnectionDetails.Password = UserPwd;

                // There must be a system user account and a tenant fo Alchemex to function
                integrator.SystemUser.User = "AlchemexUser";
                // The system user and tenant code are fixed values and must exist for Alchemex to
                // function.
                integrator.TenantCode = "Sage Easypay";

                // @REPOSITORY_PATH@ is used in the report manager connection dialog
                integrator.AddSessionVariable("@REPOSITORY_PATH@", RepositoryPath, true);
                // The company name and product version are published as session variables
                // alongside the repository path.
                integrator.AddSessionVariable("@COMPANY_NAME@", RegCompanyName, true);
                integrator.AddSessionVariable("@PRODUCT_VERSION@", ProdVersion, true);

                if (module == SmartModule.RptAdmin)
                    integrator.Launcher.LaunchAdministratorTool() ;
                else if (module == SmartModule.RptMgr)
                    integrator.Launcher.LaunchReportManager() ;
                else if (module == SmartModule.RptView)
                    integrator.Launcher.LaunchViewer() ;

                integrator = null ;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "An Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
            }
        }

        /// <summary>
        /// The catalog check comes first, so no launch is attempted without connection details.
        /// </summary>
        private void FMain_Load(object sender, EventArgs e)
        {
            if (Catalog.Length == 0)
            {
                MessageBox.Show("Incorrect input parameters", "An Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The return stops the dispatch below from running on a form that is already
                // closing.
                this.Close();
                return;
            }

            if (RptMod == SmartModule.RptAdmin || RptMod == SmartModule.RptMgr || RptMod == SmartModule.RptView)
            {
                LaunchSmartReport(RptMod);
                // LaunchSmartReport swallows its errors, so the form closes here even if the
                // launch failed.
                this.Close();
            }
            else if (RptMod == SmartModule.RptByName && RptName.Length > 0)
            {
                LaunchSmartReportByName();
                this.Close();
            }
        }

        private void button_Admin_Click(object sender, EventArgs e)
        {
            LaunchSmartReport(SmartModule.RptAdmin);
        }

        private void button_RptMgr_Click(object sender, EventArgs e)
        {
            LaunchSmartReport(SmartModule.RptMgr);
        }

        private void button_RptView_Click(object sender, EventArgs e)
        {
            LaunchSmartReport(SmartModule.RptView);
        }

        // Runs the "Service Year" report from the configured report folder.
        private void button_TestRpt_Click(object sender, EventArgs e)
        {
            // This overwrites the RptName field, so any later by-name launch also uses this name.
            RptName = "Service Year";

            LaunchSmartReportByName();
        }
        /// <summary>
        /// Searches the first repository for a folder whose name exactly equals RptFolder
        /// (case-sensitive ==), finds a report named RptName in it, and runs that report. Otherwise
        /// it reports that the report could not be found.
        /// </summary>
        private void LaunchSmartReportByName()
        {
            App app = new App();
            Repository repository = null;
            Report stReport = null;

            try
            {
            
                // If no repository exists, the indexer's exception is caught below and shown.
                repository = (Repository)app.Repositories[0];
                repository.TenantCode = "Sage Easypay";

                repository.User = "AlchemexUser";
                repository.AutoConnection.Server = Catalog;
                repository.AutoConnection.User = UserID;
                repository.AutoConnection.Password = UserPwd;
                repository.AutoConnection.Catalog = Catalog;

                bool blFound = false;

                // Each folder name is shown before it is compared. The inner break only leaves the
                // report loop, so a later folder with the same name and a matching report replaces
                // stReport.
                foreach (Folder folder in repository.Folders)
                {
                    MessageBox.Show(folder.Name, "Report Folder", MessageBoxButtons.OK);

                    if (folder.Name == RptFolder)
                    {
                        foreach (Report report in folder.Reports)
                        {
                            if (report.Name == RptName)
                            {
                                blFound = true;
                                stReport = report;

                                break;
                            }
                        }
                    }
                }

                // blFound is set only together with stReport, so Run is never called on null.
                if (blFound)
                    stReport.Run();
                else
                    MessageBox.Show("Unable to locate report [" + RptName + "] in folder [" + RptFolder + "]", "Error", MessageBoxButtons.OK);

                app = null;
                repository = null;
                stReport = null;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Occurred", MessageBoxButtons.OK);
            }
        }

        // Imports the "Headcount Employee" report file into the repository's connection.
        private void button_Update_Click(object sender, EventArgs e)
        {
            // Checks that the named connection exists in the first repository, then imports the
            // report file into it.
            Alchemex.NET.Application app = new Alchemex.NET.Application();
            Repository repository = null;

            try
            {
                repository = (Repository)app.Repositories[0];
                repository.TenantCode = "Sage Easypay";

                repository.User = "AlchemexUser";
                repository.AutoConnection.Server = Catalog;
                repository.AutoConnection.User = UserID;
                repository.AutoConnection.Password = UserPwd;
                repository.AutoConnection.Catalog = Catalog;

                string importfilename = "Headcount Employee.al_";
                string connectionname = "EasyPay Enterprise";  

                Alchemex.NET.Interfaces.ConnectionCollection connectionCollection = repository.Connections(connectionname);
                // A missing connection is turned into an exception so that the catch block below
                // shows the message.
                if (connectionCollection.Count <= 0)
                {
                    throw new Exception(string.Format("The connection {0} does not exist in the Reporistory.", connectionname));
                }

                MessageBox.Show(app.ReportUpdatePath, "Report Update Path", MessageBoxButtons.OK);

                repository.ImportReport(importfilename, connectionname, "Core");

                MessageBox.Show("After Import", "Error Occurred", MessageBoxButtons.OK);

                app = null;
                repository = null;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Occurred", MessageBoxButtons.OK);
            }
        }

        // Creates a backup of the repository
        private void button_Backup_Click(object sender, EventArgs e)
        {
            // SetBusy sits inside the try block, while SetReady in finally runs on every path, so
            // the form is re-enabled even if the backup throws.
            try
            {
                App app = new App();
                Repository repository = null;
                repository = (Repository)app.Repositories[0];

                MessageBox.Show(repository.Path, "Repository Path", MessageBoxButtons.OK);

                SetBusy();
                // The backup is written to a fixed file, the same one that button_Restore_Click
                // reads.
                repository.Backup(@"C:\temp\Test_repos_backup.cab");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                SetReady();
            }
        }
        // Restores the repository from a .cab file
        private void button_Restore_Click(object sender, EventArgs e)
        {
           try
            {
                App app = new App();
                Repository repository = null;
                repository = (Repository)app.Repositories[0];

                MessageBox.Show(repository.Path, "Repository Path", MessageBoxButtons.OK);

                SetBusy();
                // This reads the fixed file that button_Backup_Click writes. If the file is
                // absent, the exception is caught and shown.
                repository.Restore(@"C:\temp\Test_repos_backup.cab");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Occurred", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                SetReady();
            }
        }

        /// <summary>
        /// Disables the whole form, so no button can start another repository operation while one
        /// is running, and shows the wait cursor.
        /// </summary>
        private void SetBusy()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Enabled = false;
        }

        /// <summary>
        /// Undoes SetBusy. It is called from finally blocks, so the form is restored after failures
        /// too.
        /// </summary>
        private void SetReady()
        {
            Cursor.Current = Cursors.Default;
            this.Enabled = true;
        }
    
    }
}
