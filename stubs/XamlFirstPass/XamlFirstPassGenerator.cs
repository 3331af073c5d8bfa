// Stand-in for the first pass of the WinUI XAML compiler (Microsoft.UI.Xaml.Markup.Compiler), which
// can't run on Linux. For each .xaml file with an x:Class, it adds to that partial class what the first
// pass would: the _contentLoaded field, InitializeComponent() and one field per x:Name. Members the
// class already declares are skipped; a class whose code names no base derives from the root element's type. Pages that use x:Bind also get the Bindings field and its
// interfaces, as the first pass declares them; the second pass (x:Bind code, Connect) is not generated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;

namespace XamlFirstPass
{
	[Generator(LanguageNames.CSharp)]
	public sealed class XamlFirstPassGenerator : IIncrementalGenerator
	{
		private const string PresentationNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
		private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
		private const string GeneratedCode = "[global::System.CodeDom.Compiler.GeneratedCode(\"Microsoft.UI.Xaml.Markup.Compiler\", \" 3.0.0.2608\")]";

		private static readonly string[] PresentationClrNamespaces =
		{
			"Microsoft.UI.Xaml.Controls", "Microsoft.UI.Xaml", "Microsoft.UI.Xaml.Controls.Primitives",
			"Microsoft.UI.Xaml.Shapes", "Microsoft.UI.Xaml.Media", "Microsoft.UI.Xaml.Media.Animation",
			"Microsoft.UI.Xaml.Media.Imaging", "Microsoft.UI.Xaml.Media.Media3D", "Microsoft.UI.Xaml.Documents",
			"Microsoft.UI.Xaml.Input", "Microsoft.UI.Xaml.Automation", "Microsoft.UI.Xaml.Data", "Microsoft.UI.Xaml.Navigation",
		};

		public void Initialize(IncrementalGeneratorInitializationContext context)
		{
			var files = context.AdditionalTextsProvider
				.Where(static f => f.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
				.Select(static (f, ct) => (f.Path, Text: f.GetText(ct)?.ToString()))
				.Collect();
			var input = files.Combine(context.AnalyzerConfigOptionsProvider).Combine(context.CompilationProvider);
			context.RegisterSourceOutput(input, static (spc, data) =>
			{
				var options = data.Left.Right.GlobalOptions;
				options.TryGetValue("build_property.XamlSourceRoot", out var root);
				options.TryGetValue("build_property.AssemblyName", out var assemblyName);
				options.TryGetValue("build_property.OutputType", out var outputType);
				bool isApplication = string.Equals(outputType, "Exe", StringComparison.OrdinalIgnoreCase)
					|| string.Equals(outputType, "WinExe", StringComparison.OrdinalIgnoreCase);
				var done = new HashSet<string>();
				// Where several versions of one page exist (A.xaml, A.2.xaml), A.xaml is taken unless it is removed from AdditionalFiles.
				foreach (var (path, text) in data.Left.Left.OrderBy(f => IsVersionFile(f.Path)).ThenBy(f => f.Path, StringComparer.Ordinal))
				{
					if (text == null)
					{
						continue;
					}
					string? source = Generate(path, text, root, assemblyName, isApplication, data.Right, done);
					if (source != null)
					{
						spc.AddSource(RelativePath(path, root).Replace('/', '.') + ".g.cs", SourceText.From(source, Encoding.UTF8));
					}
				}
			});
		}

		private static string? Generate(string path, string text, string? root, string? assemblyName, bool isApplication, Compilation compilation, HashSet<string> done)
		{
			XDocument document;
			try
			{
				document = XDocument.Parse(text);
			}
			catch (XmlException)
			{
				return null;
			}
			var rootElement = document.Root;
			string? className = (string?)rootElement?.Attribute(XName.Get("Class", XamlNamespace));
			if (rootElement == null || className == null || !done.Add(className))
			{
				return null;
			}
			var type = compilation.GetTypeByMetadataName(className);
			if (type == null)
			{
				return null;
			}

			var members = new StringBuilder();
			if (type.GetMembers("_contentLoaded").IsEmpty)
			{
				members.AppendLine("\t\t" + GeneratedCode).AppendLine("\t\tprivate bool _contentLoaded;");
			}
			if (type.GetMembers("InitializeComponent").IsEmpty)
			{
				string relative = RelativePath(path, root);
				string uri = isApplication ? "ms-appx:///" + relative : "ms-appx:///" + assemblyName + "/" + relative;
				string location = isApplication ? "Application" : "Nested";
				members.AppendLine("\t\t" + GeneratedCode)
					.AppendLine("\t\t[global::System.Diagnostics.DebuggerNonUserCode]")
					.AppendLine("\t\tpublic void InitializeComponent()")
					.AppendLine("\t\t{")
					.AppendLine("\t\t\tif (_contentLoaded)")
					.AppendLine("\t\t\t\treturn;")
					.AppendLine("\t\t\t_contentLoaded = true;")
					.AppendLine("\t\t\tglobal::System.Uri resourceLocator = new global::System.Uri(\"" + uri + "\");")
					.AppendLine("\t\t\tglobal::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation." + location + ");")
					.AppendLine("\t\t}");
			}
			// Pages with x:Bind get the Bindings field and its interfaces, which the second pass fills in.
			if (text.Contains("{x:Bind") && type.GetMembers("Bindings").IsEmpty)
			{
				string bindings = "I" + type.Name + "_Bindings";
				if (type.GetTypeMembers(bindings).IsEmpty)
				{
					members.AppendLine("\t\t" + GeneratedCode)
						.AppendLine("\t\tprivate interface " + bindings)
						.AppendLine("\t\t{")
						.AppendLine("\t\t\tvoid Initialize();")
						.AppendLine("\t\t\tvoid Update();")
						.AppendLine("\t\t\tvoid StopTracking();")
						.AppendLine("\t\t\tvoid DisconnectUnloadedObject(int connectionId);")
						.AppendLine("\t\t}");
				}
				if (type.GetTypeMembers(bindings + "ScopeConnector").IsEmpty)
				{
					members.AppendLine("\t\tprivate interface " + bindings + "ScopeConnector")
						.AppendLine("\t\t{")
						.AppendLine("\t\t\tglobal::System.WeakReference Parent { get; set; }")
						.AppendLine("\t\t\tbool ContainsElement(int connectionId);")
						.AppendLine("\t\t\tvoid RegisterForElementConnection(int connectionId, global::Microsoft.UI.Xaml.Markup.IComponentConnector connector);")
						.AppendLine("\t\t}");
				}
				members.AppendLine("\t\tprivate " + bindings + " Bindings;");
			}
			var names = new HashSet<string>();
			AddNamedFields(rootElement, type, compilation, members, names);
			if (members.Length == 0 && type.BaseType?.SpecialType != SpecialType.System_Object)
			{
				return null;
			}

			int dot = className.LastIndexOf('.');
			var source = new StringBuilder()
				.AppendLine("// <auto-generated>XAML first pass (stubs/XamlFirstPass) for " + RelativePath(path, root) + "</auto-generated>")
				.AppendLine("#pragma warning disable CS0108, CS0169, CS0649, CS8618");
			if (dot > 0)
			{
				source.AppendLine("namespace " + className.Substring(0, dot)).AppendLine("{");
			}
			// As the first pass does, the class derives from the root element's type unless its code already names a base.
			string baseList = "";
			if (type.BaseType?.SpecialType == SpecialType.System_Object)
			{
				string? rootType = ResolveType(rootElement.Name, compilation);
				if (rootType != null && compilation.GetTypeByMetadataName(rootType) != null)
				{
					baseList = " : global::" + rootType;
				}
			}
			source.AppendLine("\tpartial class " + type.Name + TypeParameters(type) + baseList)
				.AppendLine("\t{")
				.Append(members)
				.AppendLine("\t}");
			if (dot > 0)
			{
				source.AppendLine("}");
			}
			return source.ToString();
		}

		private static void AddNamedFields(XElement element, INamedTypeSymbol type, Compilation compilation, StringBuilder members, HashSet<string> names)
		{
			bool isPropertyElement = element.Name.LocalName.Contains(".");
			if (!isPropertyElement)
			{
				string? name = (string?)element.Attribute(XName.Get("Name", XamlNamespace)) ?? (string?)element.Attribute("Name");
				if (name != null && names.Add(name) && type.GetMembers(name).IsEmpty)
				{
					string? fieldType = ResolveType(element.Name, compilation);
					if (fieldType != null)
					{
						string modifier = ((string?)element.Attribute(XName.Get("FieldModifier", XamlNamespace)) ?? "private").ToLowerInvariant();
						members.AppendLine("\t\t" + GeneratedCode)
							.AppendLine("\t\t" + modifier + " global::" + fieldType + " " + name + ";");
					}
				}
				// Names inside a template belong to the template's own name scope.
				if (element.Name.LocalName.EndsWith("Template", StringComparison.Ordinal))
				{
					return;
				}
			}
			foreach (var child in element.Elements())
			{
				AddNamedFields(child, type, compilation, members, names);
			}
		}

		private static string? ResolveType(XName name, Compilation compilation)
		{
			string ns = name.NamespaceName;
			if (ns == PresentationNamespace)
			{
				foreach (string candidate in PresentationClrNamespaces)
				{
					if (compilation.GetTypeByMetadataName(candidate + "." + name.LocalName) != null)
					{
						return candidate + "." + name.LocalName;
					}
				}
				return "Microsoft.UI.Xaml.Controls." + name.LocalName;
			}
			if (ns.StartsWith("using:", StringComparison.Ordinal))
			{
				return ns.Substring("using:".Length) + "." + name.LocalName;
			}
			if (ns.StartsWith("clr-namespace:", StringComparison.Ordinal))
			{
				return ns.Substring("clr-namespace:".Length).Split(';')[0] + "." + name.LocalName;
			}
			return null;
		}

		private static bool IsVersionFile(string path)
		{
			string name = Path.GetFileNameWithoutExtension(path);
			int dot = name.LastIndexOf('.');
			return dot >= 0 && name.Substring(dot + 1).All(char.IsDigit);
		}

		private static string TypeParameters(INamedTypeSymbol type) =>
			type.TypeParameters.IsEmpty ? "" : "<" + string.Join(", ", type.TypeParameters.Select(p => p.Name)) + ">";

		private static string RelativePath(string path, string? root)
		{
			string full = path.Replace('\\', '/');
			string prefix = (root ?? "").Replace('\\', '/').TrimEnd('/') + "/";
			return prefix.Length > 1 && full.StartsWith(prefix, StringComparison.Ordinal) ? full.Substring(prefix.Length) : Path.GetFileName(full);
		}
	}
}
