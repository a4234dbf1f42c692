/*
 * Holds application-wide paths, file names and flags as static fields, most of them resolved
 * through StringTable.Lookup when the type is initialized. Many fields are built from earlier
 * ones: InstallFolder feeds the version, updates, backup and help folders; UserDataFolder feeds
 * the settings and log folders; UserSettingsFolder feeds the cache folder. Their declaration order
 * therefore matters, because static initializers run in textual order and a field read before its
 * own initializer is still null. The fields are public and not readonly, so any code can reassign
 * them, and paths derived from them at startup will not follow the change.
 */
using System;
using System.Windows.Forms;
using System.IO;

/// <summary>
/// 全局常量类
/// </summary>
internal static class AppConstants
{
    public static bool IsActivated = false;

    public static DateTime ReleaseDate = new DateTime(2011, 6, 30);

    public static string VendorName = StringTable.Lookup(-2117082998);

    public static string CommonDataFolder = StringTable.Lookup(-2117092456);

    public static string CacheFolder = StringTable.Lookup(-2117092375);

    /// <summary>
    /// Unlike most paths here, this one and BackupFilePath are joined with Path.Combine onto the
    /// folder that HelpService.GetAppFolder returns.
    /// </summary>
    public static string ConfigFilePath = Path.Combine(HelpService.GetAppFolder(), StringTable.Lookup(-2117092359));

    public static string ProductKeyFileName = StringTable.Lookup(-2117075089);

    public static string InstallFolder = StringTable.Lookup(-2117075023);

    /// <summary>
    /// Application.ProductVersion is appended, so each product version resolves to its own folder
    /// under InstallFolder.
    /// </summary>
    public static string InstallVersionFolder = InstallFolder + StringTable.Lookup(-2117092411) + Application.ProductVersion;

    public static string InstallUpdatesFolder = InstallFolder + StringTable.Lookup(-2117092316);

    public static string InstallBackupFolder = InstallFolder + StringTable.Lookup(-2117092345);

    public static byte MaxRecentFiles = 14;

    public static string ExtensionFilter = StringTable.Lookup(-2117092330);

    public static string ProjectFileExtension = StringTable.Lookup(-2117092235);

    public static string TemplatesFolder = StringTable.Lookup(-2117092265);

    public static string TemplateFileName = StringTable.Lookup(-2117092188);

    public static string TemplatesIndexPath = TemplatesFolder + StringTable.Lookup(-2117092166);

    public static string ExampleFileName = StringTable.Lookup(-2117092212);

    public static string TemplatesDataPath = TemplatesFolder + StringTable.Lookup(-2117092193);

    public static string SampleFileName = StringTable.Lookup(-2117092208);

    public static string BackupFilePath = Path.Combine(HelpService.GetAppFolder(), StringTable.Lookup(-2117092146));

    /// <summary>
    /// Rooted in the machine-wide CommonApplicationData folder. The same string table entry is
    /// placed between each part here and in UserDataFolder and ShortcutPath.
    /// </summary>
    public static string SharedDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
        + StringTable.Lookup(-2117077089) + CommonDataFolder
        + StringTable.Lookup(-2117077089) + VendorName
        + StringTable.Lookup(-2117092133);

    /// <summary>
    /// Rooted in the current user's Personal folder, so each user gets a separate data tree.
    /// </summary>
    public static string UserDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
        + StringTable.Lookup(-2117077089) + VendorName;

    public static string UserSettingsFolder = UserDataFolder + StringTable.Lookup(-2117092064);

    public static string UserLogFolder = UserDataFolder + StringTable.Lookup(-2117092088);

    public static string UserCacheFolder = UserSettingsFolder + StringTable.Lookup(-2117092073);

    public static string HelpFileName = StringTable.Lookup(-2117091982);

    /// <summary>
    /// The Guid is generated once, during type initialization, so the folder name stays fixed for
    /// the whole run and changes on every start.
    /// </summary>
    public static string TempWorkFolder = CommonDataFolder + StringTable.Lookup(-2117092025) + Guid.NewGuid().ToString();

    public static string ReadmeFileName = StringTable.Lookup(-2117092001);

    public static string LicenseFileName = StringTable.Lookup(-2117091931);

    public static string ShortcutPath = StringTable.Lookup(-2117091959) + CommonDataFolder
        + StringTable.Lookup(-2117077089) + VendorName;

    public static string XmlSchemaNamespace = StringTable.Lookup(-2117091943);

    public static string XmlInstanceNamespace = StringTable.Lookup(-2117091895);

    public static string InstallHelpFolder = InstallFolder + StringTable.Lookup(-2117091803);
}
