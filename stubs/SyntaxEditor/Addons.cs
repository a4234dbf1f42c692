// Stand-in for the Actipro SyntaxEditor .NET/C# add-on, ActiproSoftware.Drawing and the product string resources,
// written from RenmeVex's calls. The C# language and AST types exist so the settings made on them are accepted: no
// parser fills them, IntelliPrompt is never shown. DotNetProjectResolver keeps the assembly references it is given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Ast;

namespace ActiproSoftware.Drawing
{
	public enum SimpleBorderStyle { None, Solid }

	public class SimpleBorder
	{
		public SimpleBorder(SimpleBorderStyle style, Color color) { Style = style; Color = color; }
		public SimpleBorderStyle Style { get; private set; }
		public Color Color { get; private set; }
	}

	public class SolidColorBackgroundFill
	{
		public SolidColorBackgroundFill(Color color) { Color = color; }
		public Color Color { get; private set; }
	}
}

namespace ActiproSoftware.SyntaxEditor.Addons.DotNet.Ast
{
	public abstract class AstNode : IAstNode
	{
		public int StartOffset { get; set; }
		public int EndOffset { get; set; }
		public IList<IAstNode> ChildNodes { get; } = new List<IAstNode>();
		public bool IntersectsWith(int offset) { return offset >= StartOffset && offset <= EndOffset; }
	}

	public class Comment : AstNode { }

	public class TypeMemberDeclaration : AstNode { public string Documentation { get; set; } }

	public interface IDocumentationProvider { string Documentation { get; } }

	public class VariableDeclarator : AstNode { public IDocumentationProvider DocumentationProvider { get; set; } }
}

namespace ActiproSoftware.SyntaxEditor.Addons.DotNet
{
	public class CompilationUnit : AstNode
	{
		// The deepest node that covers the offset.
		public IAstNode FindNodeRecursive(int offset)
		{
			IAstNode found = IntersectsWith(offset) ? this : null;
			for (bool deeper = found != null; deeper; )
			{
				deeper = false;
				foreach (IAstNode c in found.ChildNodes)
					if (c.IntersectsWith(offset)) { found = c; deeper = true; break; }
			}
			return found;
		}
	}
}

namespace ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom
{
	public class DotNetSyntaxLanguage : SyntaxLanguage
	{
		internal DotNetSyntaxLanguage(string key) : base(key) { }
		public event IntelliPromptMemberListPreFilterEventHandler SyntaxEditorIntelliPromptMemberListPreFilter;
	}

	public class DotNetProjectResolver : IDisposable
	{
		readonly List<string> references = new List<string>();
		public string CachePath { get; set; }

		// Only assembly files are taken; anything else throws BadImageFormatException, as when the real resolver reads it.
		public bool AddExternalReference(string assemblyPath)
		{
			AssemblyName.GetAssemblyName(assemblyPath);
			if (references.Contains(assemblyPath)) return false;
			references.Add(assemblyPath);
			return true;
		}

		public bool AddExternalReference(Assembly assembly) { return AddExternalReference(assembly.Location); }

		public bool RemoveExternalReference(string fileName)
		{
			return references.RemoveAll(r => string.Equals(r, fileName, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(System.IO.Path.GetFileName(r), System.IO.Path.GetFileName(fileName), StringComparison.OrdinalIgnoreCase)) > 0;
		}

		public void PruneCache() { } // nothing is cached: no parse data is written under CachePath
		public void Dispose() { references.Clear(); }
	}
}

namespace ActiproSoftware.SyntaxEditor.Addons.CSharp
{
	public class CSharpSyntaxLanguage : ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom.DotNetSyntaxLanguage
	{
		public CSharpSyntaxLanguage(IContainer container) : base("C#") { }
	}
}

namespace ActiproSoftware.Products
{
	// Custom strings replace the editor's own texts (the editor context menu reads the VE_OPENS_* keys).
	public sealed class ProductResources
	{
		readonly Dictionary<string, string> custom = new Dictionary<string, string>();
		public void SetCustomString(string key, string value) { custom[key] = value; }
		internal string Get(string key, string fallback) { string v; return custom.TryGetValue(key, out v) ? v : fallback; }
	}
}

namespace ActiproSoftware.Products.SyntaxEditor
{
	public sealed class AssemblyInfo
	{
		public static AssemblyInfo Instance { get; } = new AssemblyInfo();
		public ProductResources Resources { get; } = new ProductResources();
	}
}

namespace ActiproSoftware.Products.SyntaxEditor.Addons.DotNet
{
	public sealed class AssemblyInfo
	{
		public static AssemblyInfo Instance { get; } = new AssemblyInfo();
		public ProductResources Resources { get; } = new ProductResources();
	}
}
