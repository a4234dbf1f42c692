/*
 * Keeps the set of assembly references given to a DotNetProjectResolver. On construction it
 * creates the shared data folder as the resolver's cache and fills a fixed list of standard names.
 * AddReferences merges those names with the requested ones and drops held references that are no
 * longer requested. It then resolves each new name through a chain: assemblies already loaded, the
 * consumer folder, the install folder, a throwaway probe domain, and last the resolve event. The
 * name event reports progress for each name, and GetResolvedReferences exposes the resulting list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Reflection;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom;
using System.Collections.ObjectModel;

public sealed class ProjectReferenceManager:MarshalByRefObject
{
    #region Private Fields

    private EventHandler<ReferenceRequestEventArgs> _OnResolveExternalReference;
    private EventHandler<MessageEventArgs> _OnReferenceNameResolving;
    /// <summary>
    /// Added to every AddReferences call, so these names are never dropped by
    /// RemoveUnrequestedReferences.
    /// </summary>
    private List<string> _StandardNames = new List<string>();
    private DotNetProjectResolver _DotNetProjectResolver = new DotNetProjectResolver();
    /// <summary>
    /// Holds one entry per requested name, matched through GetName, together with the file name
    /// used for the resolver.
    /// </summary>
    private List<ProjectReference> _AssemblyReferences = new List<ProjectReference>();

    #endregion

    #region Construction/Destruction

    public ProjectReferenceManager()
    {
        SetResolverCachePath();
        InitializeStandardNames();
    }

    #endregion

    #region Public Event Methods

    public void AddReferenceResolving(EventHandler<ReferenceRequestEventArgs> handler)
    {
        // Subscribes without a lock: the combined delegate is stored only if the field still holds
        // the value just read; if another thread changed it meanwhile, the loop retries with the
        // newer value, so no concurrent subscription is lost.
        EventHandler<ReferenceRequestEventArgs> handler2 = this._OnResolveExternalReference;
        EventHandler<ReferenceRequestEventArgs> handler3;
        do
        {
            handler3 = handler2;
            EventHandler<ReferenceRequestEventArgs> value = (EventHandler<ReferenceRequestEventArgs>)Delegate.Combine(handler3, handler);
            handler2 = System.Threading.Interlocked.CompareExchange<EventHandler<ReferenceRequestEventArgs>>(ref this._OnResolveExternalReference, value, handler3);
        } while (handler2 != handler3);
    }

    public void RemoveReferenceResolving(EventHandler<ReferenceRequestEventArgs> handler)
    {
        EventHandler<ReferenceRequestEventArgs> handler2 = this._OnResolveExternalReference;
        EventHandler<ReferenceRequestEventArgs> handler3;
        do
        {
            handler3 = handler2;
            EventHandler<ReferenceRequestEventArgs> value = (EventHandler<ReferenceRequestEventArgs>)Delegate.Remove(handler3, handler);
            handler2 = System.Threading.Interlocked.CompareExchange<EventHandler<ReferenceRequestEventArgs>>(ref this._OnResolveExternalReference, value, handler3);
        } while (handler2 != handler3);
    }

    public void AddReferenceNameResolving(EventHandler<MessageEventArgs> handler)
    {
        EventHandler<MessageEventArgs> handler2 = this._OnReferenceNameResolving;
        EventHandler<MessageEventArgs> handler3;
        do
        {
            handler3 = handler2;
            EventHandler<MessageEventArgs> value = (EventHandler<MessageEventArgs>)Delegate.Combine(handler3, handler);
            handler2 = System.Threading.Interlocked.CompareExchange<EventHandler<MessageEventArgs>>(ref this._OnReferenceNameResolving, value, handler3);
        } while (handler2 != handler3);
    }

    public void RemoveReferenceNameResolving(EventHandler<MessageEventArgs> handler)
    {
        EventHandler<MessageEventArgs> handler2 = this._OnReferenceNameResolving;
        EventHandler<MessageEventArgs> handler3;
        do
        {
            handler3 = handler2;
            EventHandler<MessageEventArgs> value = (EventHandler<MessageEventArgs>)Delegate.Remove(handler3, handler);
            handler2 = System.Threading.Interlocked.CompareExchange<EventHandler<MessageEventArgs>>(ref this._OnReferenceNameResolving, value, handler3);
        } while (handler2 != handler3);
    }
 
    #endregion

    #region Public Methods

    public DotNetProjectResolver GetProjectResolver()
    {
        return _DotNetProjectResolver;
    }

    public ReadOnlyCollection<ProjectReference> GetResolvedReferences()
    {
        // The wrapper reads the live list, so it reflects later AddReferences calls.
        return this._AssemblyReferences.AsReadOnly();
    }

    private void OnReferenceNameResolving(string referenceName)
    {
        if (_OnReferenceNameResolving != null)
        {
            _OnReferenceNameResolving.Invoke(this, new MessageEventArgs(referenceName));
        }
    }

    private void EnsureCachePathExists()
    {
        if (!System.IO.Directory.Exists(AppConstants.SharedDataPath))
        {
            System.IO.Directory.CreateDirectory(AppConstants.SharedDataPath);
        }
    }

    private void SetResolverCachePath()
    {
        EnsureCachePathExists();

        _DotNetProjectResolver.CachePath = AppConstants.SharedDataPath;
    }


    private void InitializeStandardNames()
    {
        // Clearing first means a repeated call does not duplicate entries. Every entry but the
        // last is a bare file name; the last is a full path into the install folder.
        _StandardNames.Clear();
        _StandardNames.Add("Microsoft.VisualBasic.dll");
        _StandardNames.Add("mscorlib.dll");
        _StandardNames.Add("QWhale.Editor.dll");
        _StandardNames.Add("System.ComponentModel.Composition.dll");
        _StandardNames.Add("System.Core.dll");
        _StandardNames.Add("System.Data.dll");
        _StandardNames.Add("System.Data.DataSetExtensions.dll");
        _StandardNames.Add("System.dll");
        _StandardNames.Add("System.Drawing.dll");
        _StandardNames.Add("System.Net.dll");
        _StandardNames.Add("System.ServiceModel.dll");
        _StandardNames.Add("System.ServiceModel.Internals.dll");
        _StandardNames.Add(Path.Combine(HelpService.GetInstallDirectory(), AppConstants.SampleFileName));

    }

    private void RemoveUnrequestedReferences(List<string> requestedNames)
    {

        // Walks backwards so that RemoveAt does not shift entries still to be visited; each
        // dropped entry is also taken out of the resolver by its file name.
        for (int i = this._AssemblyReferences.Count - 1; i >= 0; i--)
        {
            ProjectReference reference = this._AssemblyReferences[i];
            if (!requestedNames.Contains(reference.GetName()))
            {
                this._DotNetProjectResolver.RemoveExternalReference(reference.GetFileName());
                this._AssemblyReferences.RemoveAt(i);
            }
        }
    }

    private bool TryToResolveReference(string assemblyLocationFile)
    {
        // A missing file, including an empty path from a failed probe or handler, gives false
        // without calling the resolver; any exception from the resolver is also turned into false.
        if (File.Exists(assemblyLocationFile))
        {
            try
            {
                return this._DotNetProjectResolver.AddExternalReference(assemblyLocationFile);

            }
            catch
            {
                return false;
            }

        }
        else return false;


    }

    private string GetProxyAssemblyLocation(string assemblyName)
    {
        string loc = string.Empty;
        // The probe runs in a temporary domain that is unloaded in every case, which also unloads
        // whatever the probe loaded; any failure leaves the result empty.
        AppDomain appDomain = AppDomain.CreateDomain("MyAppDomain"); 
        try
        {
            Type type = typeof(ReferenceProbe);
            ReferenceProbe domainProxy = (ReferenceProbe)appDomain.CreateInstance(Assembly.GetExecutingAssembly().GetName().Name, type.FullName).Unwrap();
            loc = domainProxy.GetLocationForName(assemblyName);
        }
        catch{}
        finally{AppDomain.Unload(appDomain);}

        return loc;
    }

 
    #endregion

    #region Private Methods

    private string ResolveAssemblyFileLocation(string assemblyFileName, string assemblyLocationPath)
    {
         

        Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
        foreach (Assembly assembly in assemblies)
        {
            // Assemblies already loaded win. They match by full location, or by simple name with a
            // version starting at 2.0. Emitted assemblies have no location and are passed over.
            if (!assembly.IsDynamic && (assembly.Location == assemblyFileName || assembly.FullName.StartsWith(assemblyFileName + ", Version=2.0.", StringComparison.InvariantCultureIgnoreCase)))
            {
                try
                {
                    this._DotNetProjectResolver.AddExternalReference(assembly);
                    return assembly.Location;
                }
                catch { continue; }

            }
        }

        //the library is looked for beside the consumer, in the common folder, through a probe domain, and finally through the custom handler
        string candidatePath = System.IO.Path.Combine(assemblyLocationPath, assemblyFileName);
        // Path.Combine returns the second path when it is rooted, so the full-path standard entry
        // is tried as it stands.
        if (TryToResolveReference(candidatePath)) return candidatePath;

        candidatePath = System.IO.Path.Combine(HelpService.GetInstallDirectory(), assemblyFileName);
        if (TryToResolveReference(candidatePath)) return candidatePath;

        candidatePath = GetProxyAssemblyLocation( assemblyFileName);
        if (TryToResolveReference(candidatePath)) return candidatePath;

        #region custom handler
        // The handler is asked only after every other step has failed, and it answers through
        // SetResolvedPath; a path it leaves empty or pointing nowhere falls through to failure.
        if (_OnResolveExternalReference != null)
        {
            ReferenceRequestEventArgs e = new ReferenceRequestEventArgs(assemblyFileName);
            _OnResolveExternalReference.Invoke(this, e);
            if (TryToResolveReference(e.GetResolvedPath())) return e.GetResolvedPath();
        }
        #endregion
     
        // An empty string tells AddReferences that nothing was found.
        return string.Empty;

    }

 
    public void AddReferences(IList<string> referenceAssemblies, string assemblyLocationPath)
    {
        // Standard names come first, then the requested ones; Distinct removes repeats so each
        // name is resolved at most once per call. A null list makes AddRange throw
        // ArgumentNullException.
        List<string> list = new List<string>(this._StandardNames);
        list.AddRange(referenceAssemblies);
        list = list.Distinct<string>().ToList<string>();
        this.RemoveUnrequestedReferences(list);
        foreach (string str in list)
        {
            // Names already held are skipped, so repeated calls only resolve new names.
            if (this._AssemblyReferences.Find(a => a.GetName() == str) == null)
            {
                this.OnReferenceNameResolving(string.Format(Localizer.GetInstance().Translate("Resolving {0}"), Path.GetFileName(str)));
                string fileName = string.Empty;
                // Exceptions during resolution are swallowed and treated like a failed search.
                try {fileName = this.ResolveAssemblyFileLocation(str, assemblyLocationPath);                 }
                catch { }

                if (fileName == string.Empty) { 
                    fileName = str;
                    // An unresolved name is stored as it is, with ".dll" added only when it has no
                    // extension: "MyLib" becomes "MyLib.dll".
                    if (Path.GetExtension(str) == string.Empty) { fileName = fileName + ".dll";  }
                }
                // Unresolved names are still added, so later calls that request the same name do
                // not try it again.
                this._AssemblyReferences.Add(new ProjectReference(fileName,str));
            }
        }
    }


    #endregion
}
