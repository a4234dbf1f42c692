/*
 * Holds the settings for one run and turns them into the two files that run needs.
 * WriteProjectFiles writes a launcher config, rendered from an embedded example resource with the
 * search path and application constants filled in. It also writes the main code file: the template
 * head with its placeholders replaced, then prefix, middle and suffix, then the template text
 * after a marker. The template comes from an embedded resource unless SetTemplate supplied one.
 * CountHeaderLines measures the text placed before the middle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using Lantevex.RenmeVex.App;

public sealed class ProjectLaunchConfig {
    /// <summary>
    /// Null means not loaded yet. GetTemplate fills it on first use, and SetTemplate(null) makes
    /// the next read reload the resource.
    /// </summary>
    private string _template;
    private string _prefix = string.Empty;
    private string _suffix = string.Empty;
    private string _middle = string.Empty;
    /// <summary>
    /// Returned by reference from GetIncludes, so callers add to it directly; duplicates are
    /// removed only when rendering.
    /// </summary>
    private List<string> _includes = new List<string>();
    private string _platform = string.Empty;
    private string _configuration = string.Empty;
    private string _version = string.Empty;
    private string _runtime = string.Empty;
    private string _extraSearchPath = string.Empty;
    private string _extraArgs = string.Empty;

    public ProjectLaunchConfig() { }

    /// <summary>
    /// When no template has been set, the value is loaded lazily from the embedded template, and the
    /// result is cached after the first read.
    /// </summary>
    public string GetTemplate() {
        if(_template == null) {
            _template = ReadEmbeddedResource(AppConstants.TemplatesIndexPath);
        }
        return _template;
    }

    public void SetTemplate(string value) {
        _template = value;
    }

    public string GetPrefix() {
        return _prefix;
    }

    public void SetPrefix(string value) {
        _prefix = value;
    }

    public string GetSuffix() {
        return _suffix;
    }

    public void SetSuffix(string value) {
        _suffix = value;
    }

    public string GetMiddle() {
        return _middle;
    }

    public void SetMiddle(string value) {
        _middle = value;
    }

    public List<string> GetIncludes() {
        return _includes;
    }

    public string GetPlatform() {
        return _platform;
    }

    public void SetPlatform(string value) {
        _platform = value;
    }

    public string GetConfiguration() {
        return _configuration;
    }

    public void SetConfiguration(string value) {
        _configuration = value;
    }

    public string GetVersion() {
        return _version;
    }

    public void SetVersion(string value) {
        _version = value;
    }

    public string GetRuntime() {
        return _runtime;
    }

    public void SetRuntime(string value) {
        _runtime = value;
    }

    public string GetExtraSearchPath() {
        return _extraSearchPath;
    }

    public void SetExtraSearchPath(string value) {
        _extraSearchPath = value;
    }

    public string GetExtraArgs() {
        return _extraArgs;
    }

    public void SetExtraArgs(string value) {
        _extraArgs = value;
    }

    /// <summary>
    /// Writes one formatted line per distinct include, in first-seen order. Trim removes the final
    /// line break, and an empty list gives an empty string.
    /// </summary>
    private string BuildIncludes() {
        StringBuilder sb = new StringBuilder();
        foreach(string include in _includes.Distinct().ToList()) {
            sb.AppendLine(string.Format(StringTable.Lookup(-2117093513), include));
        }
        return sb.ToString().Trim();
    }

    /// <summary>
    /// Only the template text before the marker is rendered, with the includes, version, platform,
    /// runtime and configuration substituted.
    /// </summary>
    public string RenderProjectFile() {
        string s = GetTemplate();
        int i = s.IndexOf(StringTable.Lookup(-2117093562));
        string t = s.Substring(0, i);
        TemplateReplacer replacer = new TemplateReplacer(t);
        replacer.SetReplacement(StringTable.Lookup(-2117093551), BuildIncludes());
        replacer.SetReplacement(StringTable.Lookup(-2117093442), _version);
        replacer.SetReplacement(StringTable.Lookup(-2117093490), _platform);
        replacer.SetReplacement(StringTable.Lookup(-2117093476), _runtime);
        replacer.SetReplacement(StringTable.Lookup(-2117093393), _configuration);
        return replacer.Render();
    }

    /// <summary>
    /// Everything after the marker, excluding the marker itself. It is empty when the marker is
    /// missing or starts the template, since only positions above zero count.
    /// </summary>
    public string GetTemplateTail() {
        string s = GetTemplate();
        int i = s.IndexOf(StringTable.Lookup(-2117093562));
        string tail = string.Empty;
        if(i > 0) {
            tail = s.Substring(i + StringTable.Lookup(-2117093562).Length);
        }
        return tail;
    }

    /// <summary>
    /// The pieces are joined with no separator, so any line breaks between them must come from the
    /// pieces themselves.
    /// </summary>
    public string BuildContent() {
        return RenderProjectFile() + GetPrefix() + GetMiddle() + GetSuffix() + GetTemplateTail();
    }

    /// <summary>
    /// Orders the entries as extra search path, install directory, extra arguments, leaving out
    /// empty extras, then joins and wraps them. With both extras empty, only the install directory
    /// remains.
    /// </summary>
    private string BuildSearchPathArgument() {
        List<string> ss = new List<string>();
        if(_extraSearchPath != string.Empty) {
            ss.Add(_extraSearchPath);
        }
        ss.Add(HelpService.GetInstallDirectory());
        if(_extraArgs != string.Empty) {
            ss.Add(_extraArgs);
        }
        return StringTable.Lookup(-2117093380) + string.Join(StringTable.Lookup(-2117093385), ss.ToArray()) + StringTable.Lookup(-2117093429);
    }

    /// <summary>
    /// The example resource is read again on every call; nothing here is cached.
    /// </summary>
    public string RenderLauncherConfig() {
        string s = ReadEmbeddedResource(AppConstants.ExampleFileName);
        TemplateReplacer replacer = new TemplateReplacer(s);
        replacer.SetReplacement(StringTable.Lookup(-2117093437), BuildSearchPathArgument());
        replacer.SetReplacement(StringTable.Lookup(-2117093339), AppConstants.TempWorkFolder);
        replacer.SetReplacement(StringTable.Lookup(-2117093318), AppConstants.VendorName);
        replacer.SetReplacement(StringTable.Lookup(-2117093368), AppConstants.ReadmeFileName);
        return replacer.Render();
    }

    /// <summary>
    /// Counts the lines of the head and prefix through HelpService.GetLineCount, less one, so a
    /// count of 13 gives 12.
    /// </summary>
    public int CountHeaderLines() {
        return HelpService.GetLineCount(RenderProjectFile() + GetPrefix()) - 1;
    }

    /// <summary>
    /// The resource name is ExtensionFilter, a separator string and the file name. Any failure is
    /// rethrown as AppException naming the file. This includes a missing resource, for which
    /// GetManifestResourceStream returns null and StreamReader throws.
    /// </summary>
    public string ReadEmbeddedResource(string fileName) {
        try {
            Stream stream = Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream(AppConstants.ExtensionFilter + StringTable.Lookup(-2117093352) + fileName);
            string fileContent = string.Empty;
            StreamReader sr = new StreamReader(stream);
            fileContent = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            return fileContent;
        }
        catch(Exception ex) {
            throw new AppException(string.Format(Localizer.GetInstance().Translate(StringTable.Lookup(-2117093274)), fileName),
                   ex);
        }
    }

    /// <summary>
    /// Wraps any write failure in an AppException whose message names only the file name, keeping
    /// the original as the inner exception.
    /// </summary>
    private void WriteFile(string text, string fileName) {
        try {
            HelpService.CreateFile(text, fileName);
        }
        catch(Exception ex) {
            throw new AppException(string.Format(Localizer.GetInstance().Translate(StringTable.Lookup(-2117093311)), Path.GetFileName(fileName)), ex);
        }
    }

    /// <summary>
    /// Writes the launcher config first, then the code file, and returns their full paths in that
    /// order. A write failure propagates as AppException before any list is returned.
    /// </summary>
    public List<string> WriteProjectFiles(string folder) {
        List<string> savedFiles = new List<string>();
        string fileName = Path.Combine(folder, AppConstants.ExampleFileName);
        WriteFile(RenderLauncherConfig(), fileName);
        savedFiles.Add(fileName);
        fileName = Path.Combine(folder, AppConstants.TemplatesIndexPath);
        WriteFile(BuildContent(), fileName);
        savedFiles.Add(fileName);
        return savedFiles;
    }
}
