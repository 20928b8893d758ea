// Stand-in for the reporting suite's repository API: the one repository is the folder that the
// environment variable REPORTING_REPOSITORY names, each subfolder a report folder, each *.al_
// file a report, and connections.txt its connection names; the report engine is not rebuilt.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Alchemex.NET
{
    public class Application
    {
        public List<Repository> Repositories { get; } = new List<Repository>();

        public string ReportUpdatePath
        {
            get { return Directory.GetCurrentDirectory(); }
        }

        public Application()
        {
            string path = Environment.GetEnvironmentVariable("REPORTING_REPOSITORY");
            if (!string.IsNullOrEmpty(path))
                Repositories.Add(new Repository(path));
        }
    }

    public class Connection
    {
        public string Server { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string Catalog { get; set; }
    }

    public class Repository
    {
        public string Path { get; }
        public string TenantCode { get; set; }
        public string User { get; set; }
        public Connection AutoConnection { get; } = new Connection();

        public Repository(string path)
        {
            Path = path;
        }

        public List<Folder> Folders
        {
            get
            {
                return Directory.GetDirectories(Path).OrderBy(d => d, StringComparer.Ordinal)
                    .Select(d => new Folder(this, d)).ToList();
            }
        }

        public Interfaces.ConnectionCollection Connections(string name)
        {
            string file = System.IO.Path.Combine(Path, "connections.txt");
            Interfaces.ConnectionCollection connections = new Interfaces.ConnectionCollection();
            if (File.Exists(file))
                connections.AddRange(File.ReadAllLines(file).Where(line => line.Trim() == name));
            return connections;
        }

        public void ImportReport(string fileName, string connectionName, string folderName)
        {
            string folder = System.IO.Path.Combine(Path, folderName);
            Directory.CreateDirectory(folder);
            File.Copy(fileName, System.IO.Path.Combine(folder, System.IO.Path.GetFileName(fileName)), true);
        }

        public void Backup(string fileName)
        {
            File.Delete(fileName);
            ZipFile.CreateFromDirectory(Path, fileName);
        }

        public void Restore(string fileName)
        {
            using (ZipArchive archive = ZipFile.OpenRead(fileName))
            {
                foreach (string folder in Directory.GetDirectories(Path))
                    Directory.Delete(folder, true);
                foreach (string file in Directory.GetFiles(Path))
                    File.Delete(file);
                archive.ExtractToDirectory(Path);
            }
        }
    }

    public class Folder
    {
        public string Name { get; }
        public List<Report> Reports { get; }

        public Folder(Repository repository, string path)
        {
            Name = System.IO.Path.GetFileName(path);
            Reports = Directory.GetFiles(path, "*.al_")
                .Select(f => new Report(repository, Name, System.IO.Path.GetFileNameWithoutExtension(f))).ToList();
        }
    }

    public class Report
    {
        private readonly Repository repository;
        private readonly string folderName;

        public string Name { get; }

        public Report(Repository repository, string folderName, string name)
        {
            this.repository = repository;
            this.folderName = folderName;
            Name = name;
        }

        public void Run()
        {
            Connection connection = repository.AutoConnection;
            Console.WriteLine("Report [{0}] in folder [{1}] run on server {2}, catalog {3}, as user {4}",
                Name, folderName, connection.Server, connection.Catalog, connection.User);
        }
    }
}

namespace Alchemex.NET.Interfaces
{
    public class ConnectionCollection : List<string>
    {
    }
}
