// Stand-in for the reporting suite's integration SDK: its licence library always refuses, and
// its tools are not rebuilt, so each launch only names the tool on standard output.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Alchemex.NET.Integration.SDK
{
    public class Integrator
    {
        private readonly Dictionary<string, string> sessionVariables = new Dictionary<string, string>();

        public DatabaseConnectionDetails DatabaseConnectionDetails { get; } = new DatabaseConnectionDetails();
        public SystemUser SystemUser { get; } = new SystemUser();
        public string TenantCode { get; set; }
        public Launcher Launcher { get; } = new Launcher();

        public void LoadLicenseIntegrationLibrary()
        {
            throw new LicenseException(typeof(Integrator), this, "The reporting tools are not licensed on this machine.");
        }

        public void AddSessionVariable(string name, string value, bool readOnly)
        {
            sessionVariables[name] = value;
        }
    }

    public class DatabaseConnectionDetails
    {
        public string Catalog { get; set; }
        public string Server { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class SystemUser
    {
        public string User { get; set; }
    }

    public class Launcher
    {
        public void LaunchAdministratorTool()
        {
            Console.WriteLine("Administration tool launched");
        }

        public void LaunchReportManager()
        {
            Console.WriteLine("Report manager launched");
        }

        public void LaunchViewer()
        {
            Console.WriteLine("Report viewer launched");
        }
    }
}
