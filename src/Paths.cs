using Microsoft.Win32;

/// <summary>
/// The install folders that setup recorded under HKEY_LOCAL_MACHINE\SOFTWARE\BarcodePrinterApp,
/// one key a version with the string value InstallFolder; null when none is recorded.
/// </summary>
public sealed class Paths {
    public static string GetVersion2005Folder() => ReadInstallFolder("2005");
    public static string GetVersion2008Folder() => ReadInstallFolder("2008");
    public static string GetVersion2012Folder() => ReadInstallFolder("2012");
    public static string GetVersion2014Folder() => ReadInstallFolder("2014");
    public static string GetVersion2016Folder() => ReadInstallFolder("2016");
    public static string GetVersion2017Folder() => ReadInstallFolder("2017");
    public static string GetVersion2019Folder() => ReadInstallFolder("2019");
    public static string GetVersion2022Folder() => ReadInstallFolder("2022");
    public static string GetFirstInstallFolder() => ReadInstallFolder("ey");
    public static string GetSecondInstallFolder() => ReadInstallFolder("ex");

    private static string ReadInstallFolder(string name) {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\BarcodePrinterApp\\" + name)) {
            return key?.GetValue("InstallFolder") as string;
        }
    }
}
