/*
 * Stores a project as a zip archive at _filePath. The archive holds an XML description entry, a
 * main text entry in the module folder, and entries written by the primary and secondary
 * ConfigItems. Open checks the file, parses the description (which rebuilds both items through
 * CreateConfigPackage), loads the text and records a signature. Save writes the text, the
 * description and the items back into the archive. Each helper opens the archive afresh on every
 * call, so no handle stays open between calls. HasChanges compares a signature of the current
 * state with the one taken at Reset, Open or Save.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Ionic.Zip;
using Lantevex.RenmeVex.App;

/// <summary>
/// 文件包类
/// </summary>
/// <remarks>用于存储文档的内容，采用压缩包方式实现</remarks>
public sealed partial class ProjectDocument
{
    // 主配置项
    private ConfigItem _primaryItem;
    // 次配置项
    private ConfigItem _secondaryItem;

    // 文件路径
    private string _filePath = string.Empty;
    // 说明地址
    private string _notesUrl = string.Empty;
    // 下载地址
    private string _downloadUrl = string.Empty;
    // 附加文件列表
    private List<string> _extraFiles = new List<string>();
    // 模块列表
    private List<string> _modules = new List<string>();
    // 条目 ID 列表
    private List<int> _entryIds = new List<int>();
    // 文档内容
    private string _documentContent = string.Empty;

    //原始签名，用于判断是否修改过
    private string _originalSignature = string.Empty;

    // 构造方法
    public ProjectDocument()
    {
        // Reset must run here because GetSignature and SaveConfigFile dereference both items, so
        // they have to exist before any other call.
        Reset();
    }

    // 版本号
    private static string contextVersion = StringTable.Lookup(-2117098146);

    // 命名空间
    private static string xmlNamespace = string.Concat(AppConstants.InstallHelpFolder, StringTable.Lookup(-2117098157));

    // 架构文件名称
    private static string schemaFileName = string.Concat(xmlNamespace, StringTable.Lookup(-2117076794));

    // 配置文件名称
    private static string devStudioConfigFileName = StringTable.Lookup(-2117098080);

    // 主文件名称
    private static string devStudioMainFileName = string.Concat(AppConstants.TemplatesIndexPath, StringTable.Lookup(-2117098062));

    // 路径分隔符
    private static string pathSeparator = StringTable.Lookup(-2117098106);

    // 模块目录
    private static string moduleFolder = StringTable.Lookup(-2117098082);

    // 模板目录
    private static string templateFolder = StringTable.Lookup(-2117098005);

    //获取当前内容的签名
    private string GetSignature()
    {
        // Concatenates, in this order, the UTF-8 bytes of the text, the description XML, and the
        // primary and secondary item output into a single stream, then passes that stream to
        // HelpService.ComputeSignature.
        OutputBuffer buffer = new OutputBuffer();
        buffer.output = new MemoryStream();

        byte[] data = Encoding.UTF8.GetBytes(_documentContent);
        MemoryStream stream = new MemoryStream(data);
        stream.WriteTo(buffer.output);

        stream = new MemoryStream();
        SaveConfigFile(stream);
        stream.WriteTo(buffer.output);

        stream = new MemoryStream();
        // Each item is given the buffer's own StreamSaver methods rather than WriteToContext,
        // which Save passes.
        _primaryItem.Save(stream, new StreamSaver(buffer.WritePrimaryEntry));
        stream.WriteTo(buffer.output);

        stream = new MemoryStream();
        _secondaryItem.Save(stream, new StreamSaver(buffer.WriteSecondaryEntry));
        stream.WriteTo(buffer.output);

        return HelpService.ComputeSignature(buffer.output);
    }

    //从上下文文件载入（文本流内容）    
    private void CopyFromContext(string fileName, Stream stream)
    {
        // The archive is reopened for every entry read, so _filePath must point to an existing zip
        // before any read.
        using (ZipFile zipFile = ZipFile.Read(_filePath))
        {
            // The DotNetZip indexer returns null for a missing name, and that case is turned into
            // an AppException carrying the entry name.
            ZipEntry entry = zipFile[fileName];

            if (entry == null)
            {
                throw new AppException(string.Format(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117099123)), fileName));
            }
            // Extract writes at the stream's current position and leaves it at the end, so callers
            // that read the stream back must seek to the start first.
            entry.Extract(stream);
        }
    }
    
    //从上下文文件载入（文本流内容）       
    private Stream OpenFromContext(string fileName)
    {
        // Used as the ReadHandler passed to ConfigItem.Load, so an item can pull other entries
        // from the same archive. The stream is rewound so the reader starts at byte 0.
        MemoryStream stream = new MemoryStream();

        CopyFromContext(fileName, stream);

        stream.Seek(0, SeekOrigin.Begin);

        return stream;
    }

    //将数据流写入上下文文件
    private void WriteToContext(string fileName, Stream stream)
    {
        using (ZipFile zipFile = new ZipFile(_filePath))
        {
            // Callers pass streams they have just written, which are positioned at their end.
            // Without this seek, the update would read from the end of the stream and store no
            // content. UpdateEntry replaces an entry of the same name or adds a new one.
            stream.Seek(0, SeekOrigin.Begin);        //重要语句

            zipFile.UpdateEntry(fileName, stream);
            zipFile.Save();
        }
    }

    //从上下文文件删除
    private void RemoveFromContext(string fileName)
    {
        using (ZipFile zipFile = new ZipFile(_filePath))
        {
            // Save is called only when the entry exists, so removing an absent name leaves the
            // archive file untouched.
            if (zipFile[fileName] != null)
            {
                zipFile.RemoveEntry(fileName);
                zipFile.Save();
            }
        }
    }

    //从上下文文件载入（文本内容）       
    private string ReadFromContext(string fileName)
    {
        MemoryStream stream = new MemoryStream();

        CopyFromContext(fileName, stream);

        stream.Seek(0, SeekOrigin.Begin);

        // StreamReader defaults to UTF-8, which matches the encoding WriteTextToContext uses.
        StreamReader sr = new StreamReader(stream);

        return sr.ReadToEnd();
    }

    // 将文本内容写入上下文文件
    private void WriteTextToContext(string ZipFileName, string fileContent)
    {
        // Encoding.UTF8.GetBytes emits no byte order mark, so the stored entry holds only the text
        // bytes.
        byte[] data = Encoding.UTF8.GetBytes(fileContent);
        MemoryStream stream = new MemoryStream(data);

        WriteToContext(ZipFileName, stream);
    }

    //从上下文文件导出到目录
    private void ExtractFileFromZipFile(string fileName, string exportFileDir)
    {
        using (ZipFile zipFile = ZipFile.Read(_filePath))
        {
            ZipEntry entry = zipFile[fileName];
            if (entry == null)
            {
                throw new AppException(string.Format(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117099123)), fileName));
            }
            // Renaming the entry to its bare name flattens the folder path, so the file lands
            // directly in exportFileDir. The rename is never saved, so the archive itself keeps
            // the original name.
            entry.FileName = Path.GetFileName(entry.FileName);
            entry.Extract(exportFileDir, ExtractExistingFileAction.OverwriteSilently);
        }
    }

    //依据类型名称创建配置项，并从上下文文件载入其内容
    private ConfigItem CreateConfigPackage(string typeName, string entryName)
    {
        // The type name comes from the description's type attribute and must match a group that
        // ConfigStore knows; otherwise the error message includes that name.
        ConfigGroup group = ConfigStore.GetInstance().GetPackage(typeName);

        if (group == null)
        {
            throw new AppException(string.Concat(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117099118)).Trim(),
                StringTable.Lookup(-2117077050), typeName));
        }

        ConfigItem item = group.CreateDocument(StringTable.Lookup(-2117099024));

        // Content is loaded and the entry name is set only when Prepare returns true; otherwise
        // the item comes back freshly created.
        if (item.Prepare())
        {
            MemoryStream stream = new MemoryStream();
            CopyFromContext(entryName, stream);
            item.Load(stream, new ReadHandler(OpenFromContext));
            item.SetEntryName(entryName);
        }

        return item;
    }

    //读取并检查配置文件
    private void ReadConfigFile(Stream stream)
    {
        // Open hands over a stream that CopyFromContext has just filled, so it must be rewound
        // before parsing.
        stream.Seek(0, SeekOrigin.Begin);

        XmlDocument document = new XmlDocument();
        // With no resolver, loading does not fetch any external DTD or entity the file refers to.
        document.XmlResolver = null;
        try
        {
            document.Load(stream);
        }
        catch (Exception ex)
        {
            throw new AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117099066)), ex);
        }

        XmlNamespaceManager nsManager = new XmlNamespaceManager(document.NameTable);
        nsManager.AddNamespace(StringTable.Lookup(-2117077037), xmlNamespace);

        // A missing version node, a version that does not parse, and a version above
        // contextVersion each raise a separate AppException. Version compares component by
        // component as numbers, so if contextVersion were 1.9, a file version of 1.10 would be
        // rejected, while 1.9 or 1.2 would be accepted.
        XmlNode versionNode = document.SelectSingleNode(StringTable.Lookup(-2117098968), nsManager);
        if (versionNode == null)
        {
            throw new AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117098996)));
        }

        Version version = null;

        try
        {
            version = new Version(versionNode.InnerText.Trim());
        }
        catch
        {
            throw new AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117098990)));
        }

        Version currentVersion = new Version(contextVersion);

        if (version > currentVersion)
        {
            throw new AppException(string.Format(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117098896)),
                Application.ProductName));
        }

        // The notes and download nodes are optional; a missing node resets the matching field to
        // empty instead of keeping an older value.
        XmlNode descNode = document.SelectSingleNode(StringTable.Lookup(-2117098928), nsManager);
        if (descNode != null)
        {
            _notesUrl = descNode.InnerText;
        }
        else
        {
            _notesUrl = string.Empty;
        }

        XmlNode codeNode = document.SelectSingleNode(StringTable.Lookup(-2117098822), nsManager);
        if (codeNode != null)
        {
            _downloadUrl = codeNode.InnerText;
        }
        else
        {
            _downloadUrl = string.Empty;
        }

        // The lists are cleared and refilled rather than replaced, so list references handed out
        // earlier by the getters stay current.
        _extraFiles.Clear();
        XmlNodeList commandNodes = document.SelectNodes(StringTable.Lookup(-2117098854), nsManager);
        foreach (XmlNode node in commandNodes)
        {
            _extraFiles.Add(node.InnerText);
        }

        _modules.Clear();
        XmlNodeList pkgList = document.SelectNodes(StringTable.Lookup(-2117098815), nsManager);
        foreach (XmlNode node in pkgList)
        {
            _modules.Add(node.InnerText);
        }

        // Only positive, parseable, first-seen ids are kept. For attributes 3, 3, 0, x and 7 the
        // list becomes [3, 7]; nodes without the attribute are skipped.
        _entryIds.Clear();
        XmlNodeList idList = document.SelectNodes(StringTable.Lookup(-2117098739), nsManager);
        foreach (XmlNode node in idList)
        {
            XmlAttribute attr = node.Attributes[StringTable.Lookup(-2117079225)];

            if (attr != null)
            {
                int intVal;
                bool ok = int.TryParse(attr.Value, out intVal);
                if (ok)
                {
                    if (intVal > 0 && !_entryIds.Contains(intVal))
                    {
                        _entryIds.Add(intVal);
                    }
                }
            }
        }

        // The primary node is required and must carry the type attribute. The kind and entry
        // attributes are optional and fall back to defaults.
        XmlNode fileNode = document.SelectSingleNode(StringTable.Lookup(-2117098653), nsManager);
        if (fileNode != null)
        {
            XmlAttribute ptype = fileNode.Attributes[StringTable.Lookup(-2117098661)];
            XmlAttribute ckind = fileNode.Attributes[StringTable.Lookup(-2117098580)];
            XmlAttribute puid = fileNode.Attributes[StringTable.Lookup(-2117084222)];

            if (ptype != null)
            {
                string kind = StringTable.Lookup(-2117079909);
                if (ckind != null)
                {
                    kind = ckind.Value;
                }

                // When there is no explicit entry attribute, the entry name defaults to the kind
                // plus a fixed suffix; SaveConfigFile omits the attribute in exactly that case.
                string entryName = kind + StringTable.Lookup(-2117077026);
                if (puid != null)
                {
                    entryName = puid.Value;
                }

                // SetKind runs after creation because CreateConfigPackage always creates the item
                // under one fixed name. If the secondary node then fails, _primaryItem has already
                // been replaced, and Open's Reset repairs that.
                _primaryItem = CreateConfigPackage(ptype.Value, entryName);
                _primaryItem.SetKind(kind);
            }
            else
            {
                throw new AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117098585)));
            }
        }
        else
        {
            throw new AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117098623)));
        }

        // The secondary node follows the same rules as the primary, with its own default kind.
        XmlNode viewNode = document.SelectSingleNode(StringTable.Lookup(-2117098518), nsManager);
        if (viewNode != null)
        {
            XmlAttribute ptype = viewNode.Attributes[StringTable.Lookup(-2117098661)];
            XmlAttribute ckind = viewNode.Attributes[StringTable.Lookup(-2117098580)];
            XmlAttribute puid = viewNode.Attributes[StringTable.Lookup(-2117084222)];

            if (ptype != null)
            {
                string kind = StringTable.Lookup(-2117079708);
                if (ckind != null)
                {
                    kind = ckind.Value;
                }

                string entryName = kind + StringTable.Lookup(-2117077026);
                if (puid != null)
                {
                    entryName = puid.Value;
                }

                _secondaryItem = CreateConfigPackage(ptype.Value, entryName);
                _secondaryItem.SetKind(kind);

                // This return is the only path that leaves the method without an exception.
                return;
            }
            else
            {
                throw new AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117098532)));
            }
        }
        else
        {
            throw new AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117098439)));
        }
    }

    //保存配置文件到数据流
    private void SaveConfigFile(Stream stream)
    {
        XmlDocument document = new XmlDocument();

        // The declaration states UTF-8, and XmlDocument.Save to a stream writes in the declared
        // encoding.
        XmlDeclaration node = document.CreateXmlDeclaration("1.0", "UTF-8", null);
        document.AppendChild(node);

        XmlElement root = document.CreateElement(StringTable.Lookup(-2117087112), xmlNamespace);

        document.AppendChild(root);

        XmlAttribute xsi = document.CreateAttribute(StringTable.Lookup(-2117076897), StringTable.Lookup(-2117076909)
            , AppConstants.XmlInstanceNamespace);
        xsi.Value = AppConstants.XmlSchemaNamespace;

        root.SetAttributeNode(xsi);

        XmlAttribute xsd = document.CreateAttribute(StringTable.Lookup(-2117076909), StringTable.Lookup(-2117076827)
            , AppConstants.XmlSchemaNamespace);
        // The schema location value joins the namespace and schemaFileName with a looked-up string
        // between them.
        xsd.Value = xmlNamespace + StringTable.Lookup(-2117077050) + schemaFileName;
        root.SetAttributeNode(xsd);

        XmlElement strVersion = document.CreateElement(StringTable.Lookup(-2117076816)
            , xmlNamespace);
        strVersion.AppendChild(document.CreateTextNode(contextVersion));

        root.AppendChild(strVersion);
        XmlElement descElement = document.CreateElement(StringTable.Lookup(-2117098467)
            , xmlNamespace);

        descElement.AppendChild(document.CreateTextNode(_notesUrl));
        root.AppendChild(descElement);

        XmlElement codeElement = document.CreateElement(StringTable.Lookup(-2117079296),
            xmlNamespace);
        codeElement.AppendChild(document.CreateTextNode(_downloadUrl));
        root.AppendChild(codeElement);

        XmlElement comdLine = document.CreateElement(StringTable.Lookup(-2117098479),
            xmlNamespace);

        XmlElement comd;
        // GetExtraFiles returns _extraFiles itself, so this writes the same list that
        // ReadConfigFile fills.
        foreach (string command in GetExtraFiles())
        {
            comd = document.CreateElement(StringTable.Lookup(-2117098374), xmlNamespace);
            comd.AppendChild(document.CreateTextNode(command));
            comdLine.AppendChild(comd);
        }

        root.AppendChild(comdLine);

        XmlElement execPkg = document.CreateElement(StringTable.Lookup(-2117098421),
            xmlNamespace);

        XmlElement pkgValue;
        foreach (string excDataPackage in _modules)
        {
            pkgValue = document.CreateElement(StringTable.Lookup(-2117098414), xmlNamespace);
            pkgValue.AppendChild(document.CreateTextNode(excDataPackage));
            execPkg.AppendChild(pkgValue);
        }
        root.AppendChild(execPkg);

        XmlElement listID = document.CreateElement(StringTable.Lookup(-2117098334),
            xmlNamespace);

        XmlElement idNode;
        // Each id is written under the same attribute name that ReadConfigFile reads, so ids that
        // are positive and unique survive a save and reopen unchanged.
        foreach (int autoID in _entryIds)
        {
            idNode = document.CreateElement(StringTable.Lookup(-2117076152), xmlNamespace);
            idNode.SetAttribute(StringTable.Lookup(-2117079225), autoID.ToString());
            listID.AppendChild(idNode);
        }

        root.AppendChild(listID);

        // The container is appended to root before the primary element is attached to it; the
        // secondary element uses its own container below.
        XmlElement service = document.CreateElement(StringTable.Lookup(-2117098356),
            xmlNamespace);
        root.AppendChild(service);

        XmlElement primaryElement = document.CreateElement(StringTable.Lookup(-2117079909), xmlNamespace);

        // The group's type name written here is what CreateConfigPackage later resolves through
        // ConfigStore, so a file only reopens if that group is registered.
        primaryElement.SetAttribute(StringTable.Lookup(-2117098661), _primaryItem.GetGroup().GetTypeName());
        primaryElement.SetAttribute(StringTable.Lookup(-2117098580), _primaryItem.GetKind());

        // The entry attribute is written only when it differs from the default, which keeps the
        // round trip with ReadConfigFile symmetric.
        if (_primaryItem.GetEntryName() != _primaryItem.GetKind() + StringTable.Lookup(-2117077026))
        {
            primaryElement.SetAttribute(StringTable.Lookup(-2117084222), _primaryItem.GetEntryName());
        }

        service.AppendChild(primaryElement);

        XmlElement dataService = document.CreateElement(StringTable.Lookup(-2117098337), xmlNamespace);
        root.AppendChild(dataService);

        XmlElement secondaryElement = document.CreateElement(StringTable.Lookup(-2117079708), xmlNamespace);
        secondaryElement.SetAttribute(StringTable.Lookup(-2117098661), _secondaryItem.GetGroup().GetTypeName());
        secondaryElement.SetAttribute(StringTable.Lookup(-2117098580), _secondaryItem.GetKind());

        if (_secondaryItem.GetEntryName() != _secondaryItem.GetKind()
            + StringTable.Lookup(-2117077026))
        {
            secondaryElement.SetAttribute(StringTable.Lookup(-2117084222), _secondaryItem.GetEntryName());
        }

        dataService.AppendChild(secondaryElement);

        // Also used by GetSignature, so anything added to this output becomes part of change
        // detection.
        document.Save(stream);
    }

    // 创建主配置项
    private ConfigItem CreatePrimaryItem(ConfigGroup value)
    {
        // The name passed here is the same default kind ReadConfigFile uses and the same name as
        // the primary element, so a fresh item matches what an unattributed file would produce.
        return value.CreateDocument(StringTable.Lookup(-2117079909));
    }

    // 创建次配置项
    private ConfigItem CreateSecondaryItem(ConfigGroup value)
    {
        return value.CreateDocument(StringTable.Lookup(-2117079708));
    }

    #region 接口

    /// <summary>
    /// 重置文档
    /// </summary>
    public void Reset()
    {
        _filePath = string.Empty;
        _notesUrl = string.Empty;
        _downloadUrl = string.Empty;

        // A new document always starts with both items drawn from the ApplicationState group.
        _primaryItem = CreatePrimaryItem(ApplicationState.GetInstance());
        _secondaryItem = CreateSecondaryItem(ApplicationState.GetInstance());

        _extraFiles.Clear();
        _modules.Clear();
        _entryIds.Clear();

        _documentContent = string.Empty;

        // The signature is taken last, after every field is reset, so a fresh document reports no
        // changes.
        _originalSignature = GetSignature();
    }

    private void RecordOriginalSignature()
    {
        _originalSignature = GetSignature();
    }

    // 将文档内容保存到压缩包
    private void SaveDocumentContent()
    {
        SaveModuleFile(devStudioMainFileName, _documentContent);
    }

    // 从压缩包读取文档内容
    private void LoadDocumentContent()
    {
        _documentContent = ReadModuleFile(devStudioMainFileName);
    }

    // 判断文件是否合法
    private void CheckFilePath(string filePath)
    {
        // The path is checked first for existence and then for zip format; each failure raises its
        // own AppException.
        if (!File.Exists(filePath))
        {
            throw new AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117098263)).Trim()
                + StringTable.Lookup(-2117077050) + filePath);
        }

        if (!ZipFile.IsZipFile(filePath))
        {
            throw new AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117098290)));
        }
    }

    // 获取不带扩展名的文件名
    private string GetFileNameWithoutExtension(string path)
    {
        // An empty path, or one that Path rejects, yields an empty string instead of an exception.
        if (path != string.Empty)
        {
            try
            {
                return Path.GetFileNameWithoutExtension(path);
            }
            catch { }
        }

        return string.Empty;
    }

    /// <summary>
    /// 文件打开
    /// </summary>
    /// <param name="value">文件路径</param>
    public void Open(string value)
    {
        // This check sits outside the try block, so a missing or non-zip file leaves the current
        // document untouched instead of resetting it.
        CheckFilePath(value);
        try
        {
            // _filePath is set first because CopyFromContext and every later read open the archive
            // at that path.
            _filePath = value;

            MemoryStream stream = new MemoryStream();

            // Only AppException triggers the Reset below; other exceptions propagate and leave
            // _filePath pointing at the new file.
            CopyFromContext(devStudioConfigFileName, stream);
            ReadConfigFile(stream);   //执行配置文件打开的过程

            LoadDocumentContent();  //读出文档内容

            RecordOriginalSignature();  //记录原始签名
        }
        catch (AppException)
        {
            // Any format error leaves the document blank rather than half-loaded, and is still
            // reported to the caller.
            Reset();
            throw;
        }
    }

    /// <summary>
    /// 文件保存
    /// </summary>
    public void Save()
    {
        if (_filePath == string.Empty)
        {
            throw new AppException(StringTable.Lookup(-2117098195));
        }

        // The content is written before the description entry. Both writes go to the file at
        // _filePath, which must already exist as an archive, because SaveAs only copies an
        // existing file.
        SaveDocumentContent();

        MemoryStream stream = new MemoryStream();
        SaveConfigFile(stream);
        WriteToContext(devStudioConfigFileName, stream);    //保存配置文件

        // These four fixed entries are removed on every save before the items write theirs; any
        // that are absent are skipped.
        RemoveFromContext(StringTable.Lookup(-2117098229));
        RemoveFromContext(StringTable.Lookup(-2117098213));
        RemoveFromContext(StringTable.Lookup(-2117098133));
        RemoveFromContext(StringTable.Lookup(-2117098118));

        stream = new MemoryStream();
        // The item receives WriteToContext, so it can write extra entries straight into the
        // archive. Its main stream is then stored under its entry name.
        _primaryItem.Save(stream, new StreamSaver(WriteToContext));
        WriteToContext(_primaryItem.GetEntryName(), stream);

        stream = new MemoryStream();
        _secondaryItem.Save(stream, new StreamSaver(WriteToContext));
        WriteToContext(_secondaryItem.GetEntryName(), stream);

        // Taking a fresh signature makes HasChanges false until something is edited.
        RecordOriginalSignature();
    }

    /// <summary>
    /// 文件另存为
    /// </summary>
    /// <param name="filePath">文件路径</param>
    public void SaveAs(string filePath)
    {
        // The copy happens only when the path changes and the current file exists. Save then
        // updates that copy, so entries not rewritten by Save carry over from the old file.
        if (_filePath != filePath)
        {
            if (File.Exists(_filePath))
            {
                File.Copy(_filePath, filePath, true);
                FileInfo info = new FileInfo(filePath);
                if (info.IsReadOnly)
                {
                    // The copy can inherit the source's read-only flag, which would make the
                    // writes in Save fail.
                    info.IsReadOnly = false;
                }
            }
            _filePath = filePath;
        }

        Save();
    }

    // 是否修改过
    public bool HasChanges()
    {
        // Each call rebuilds the whole signature, including both items' output, so its cost grows
        // with document size.
        return GetSignature() != _originalSignature;
    }

    //获取当前的文件路径
    public string GetFilePath()
    {
        return _filePath;
    }

    //获取说明地址
    public string GetNotesUrl()
    {
        return _notesUrl;
    }

    //设置说明地址
    public void SetNotesUrl(string value)
    {
        _notesUrl = value;
    }

    //获取下载地址
    public string GetDownloadUrl()
    {
        return _downloadUrl;
    }

    //设置下载地址
    public void SetDownloadUrl(string value)
    {
        _downloadUrl = value;
    }

    //获取文档内容
    public string GetDocumentContent()
    {
        return _documentContent;
    }

    //设置文档内容
    public void SetDocumentContent(string value)
    {
        _documentContent = value;
    }

    //获取主配置项的配置组
    public ConfigGroup GetPrimaryConfig()
    {
        return _primaryItem.GetGroup();
    }

    //覆盖主配置项
    public void SetPrimaryConfig(ConfigGroup value)
    {
        // A new item of the default primary kind replaces the old one, and the previous item's
        // kind and content are dropped. SetSecondaryConfig does the same for the secondary item.
        _primaryItem = CreatePrimaryItem(value);
    }

    //获取主配置项
    public ConfigItem GetPrimaryItem()
    {
        return _primaryItem;
    }

    // 获取次配置项的配置组
    public ConfigGroup GetSecondaryConfig()
    {
        return _secondaryItem.GetGroup();
    }

    //覆盖次配置项
    public void SetSecondaryConfig(ConfigGroup value)
    {
        _secondaryItem = CreateSecondaryItem(value);
    }

    //获取次配置项
    public ConfigItem GetSecondaryItem()
    {
        return _secondaryItem;
    }

    //获取附加文件列表
    public List<string> GetExtraFiles()
    {
        // Returns the live list, so changes made by callers appear in the next signature and save.
        // The same holds for GetEntryIds and GetModules.
        return _extraFiles;
    }

    //获取条目ID列表
    public List<int> GetEntryIds()
    {
        return _entryIds;
    }

    //将模板文件导出到目录
    public bool TryWriteTemplate(string fileName, string folder)
    {
        // Any failure, including a missing entry or an unwritable folder, is reported as false.
        try
        {
            ExtractFileFromZipFile(templateFolder + pathSeparator + fileName, folder);
            return true;
        }
        catch
        {
            return false;
        }
    }

    //将模块文件导出到目录
    public bool TryWriteModule(string fileName, string folder)
    {
        try
        {
            ExtractFileFromZipFile(moduleFolder + pathSeparator + fileName, folder);
            return true;
        }
        catch
        {
            return false;
        }
    }

    //获取模块列表
    public List<string> GetModules()
    {
        return _modules;
    }

    //获取压缩包中的模块文件名称
    public string[] GetModuleNames()
    {
        List<string> filePackages = new List<string>();

        if (File.Exists(_filePath))
        {
            try
            {
                using (ZipFile zipFile = ZipFile.Read(_filePath))
                {
                    // Entries are selected inside moduleFolder and returned as bare file names. If
                    // reading fails partway through, the names collected so far are still
                    // returned.
                    foreach (ZipEntry entry in zipFile.SelectEntries(StringTable.Lookup(-2117098171), moduleFolder))
                    {
                        filePackages.Add(Path.GetFileName(entry.FileName));
                    }
                }
            }
            catch
            {
            }
        }

        return filePackages.ToArray();
    }

    // 获取模块目录中文件的内容
    private string ReadModuleFile(string fileName)
    {
        return ReadFromContext(moduleFolder + pathSeparator + fileName);
    }

    // 保存模块目录中文件的内容
    private void SaveModuleFile(string fileName, string content)
    {
        WriteTextToContext(moduleFolder + pathSeparator + fileName, content);
    }

    //是否为有效的文档压缩包
    public bool IsDocumentArchive(string filePath)
    {
        // Checks any path without changing _filePath. The file must exist, be a zip, and contain
        // the description entry.
        try
        {
            if (!File.Exists(filePath) || !ZipFile.IsZipFile(filePath))
            {
                return false;
            }

            using (ZipFile zipFile = ZipFile.Read(filePath))
            {
                ZipEntry entry = zipFile[devStudioConfigFileName];

                return entry != null;
            }
        }
        catch
        {
            return false;
        }
    }

    #endregion

    // 计算签名时使用的输出缓冲区
    private sealed partial class OutputBuffer
    {
        /// <summary>
        /// Collects, in order, every part that goes into the document signature.
        /// </summary>
        public MemoryStream output;
    }
}
