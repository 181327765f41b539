using System.IO;
using System.Runtime.CompilerServices;

namespace Ocean.Tests.StaticData
{
    /// <summary>
    /// The client's shipped data files (Client/data), loaded into an Assets the way the
    /// downloader fills it: one entry per file, named after the file without ".csv".
    /// </summary>
    static class ShippedData
    {
        public static readonly string Folder = FindFolder();

        // Searched upwards from this source file, so it is found wherever the tests are built.
        static string FindFolder([CallerFilePath] string sourceFile = "")
        {
            for (var dir = new FileInfo(sourceFile).Directory; dir != null; dir = dir.Parent)
            {
                var candidate = Path.Combine(dir.FullName, "Client", "data");
                if (Directory.Exists(candidate))
                    return candidate;
            }
            throw new DirectoryNotFoundException("Client/data not found above " + sourceFile);
        }

        public static string Read(string name) => File.ReadAllText(Path.Combine(Folder, name + ".csv"));

        public static global::Assets Assets()
        {
            var assets = new global::Assets();
            foreach (var file in Directory.GetFiles(Folder, "*.csv"))
                assets.Add(new AssetEntry { Name = Path.GetFileNameWithoutExtension(file) }, File.ReadAllText(file));
            return assets;
        }
    }
}
