using System.IO;

namespace RenmeVia
{
    /// <summary>
    /// The folders of the installation: the main path from the registry (MainPath, set by the
    /// installation) and its image and log folders.
    /// </summary>
    public static class Folders
    {
        public static string GetInstallationDir()
        {
            return RegistryHelper.GetMainPath();
        }

        public static string GetImageFolder()
        {
            return Path.Combine(GetInstallationDir(), "image");
        }

        public static string GetLogFolder()
        {
            return Path.Combine(GetInstallationDir(), "log");
        }
    }

    /// <summary>
    /// Files of the installation: the GUI's language DLL beside the program, the service's exe in
    /// the main path.
    /// </summary>
    public static class Files
    {
        public static string GetLanguagesDllPath()
        {
            return Path.Combine(System.Windows.Forms.Application.StartupPath, "Languages.dll");
        }

        public static string GetGuardxserviceExePath()
        {
            return Path.Combine(Folders.GetInstallationDir(), Globals.FILE_GUARDXSERVICE);
        }
    }
}
