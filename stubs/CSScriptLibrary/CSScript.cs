// Stands in for CS-Script's CSScriptLibrary (CSScript, AsmHelper), written for ValdeFen from its callers:
// scripts are compiled with System.CodeDom's CSharpCodeProvider, referencing the assemblies of the current AppDomain.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.CSharp;

namespace CSScriptLibrary
{
	/// <summary>
	/// Compiles C# scripts (code or files) to assemblies.
	/// </summary>
	public static class CSScript
	{
		/// <summary>
		/// Compiles the code in memory and loads the assembly.
		/// </summary>
		public static Assembly LoadCode(string scriptText)
		{
			return Build(new string[0], scriptText, null, false, null).CompiledAssembly;
		}

		/// <summary>
		/// Compiles the script file and loads the assembly (in memory when assemblyFile is null).
		/// </summary>
		public static Assembly Load(string scriptFile, string assemblyFile, bool debugBuild)
		{
			return Build(new[] { scriptFile }, null, assemblyFile, debugBuild, null).CompiledAssembly;
		}

		/// <summary>
		/// Compiles the script file to assemblyFile and returns its path.
		/// </summary>
		public static string Compile(string scriptFile, string assemblyFile, bool debugBuild, params string[] refAssemblies)
		{
			Build(new[] { scriptFile }, null, assemblyFile, debugBuild, refAssemblies);
			// A null assemblyFile throws ArgumentNullException here, while CS-Script picks an
			// output file name itself.
			return Path.GetFullPath(assemblyFile);
		}

		private static CompilerResults Build(string[] files, string code, string assemblyFile, bool debugBuild, string[] refAssemblies)
		{
			CompilerParameters options = new CompilerParameters();
			options.GenerateInMemory = assemblyFile == null;
			if (assemblyFile != null) options.OutputAssembly = assemblyFile;
			options.IncludeDebugInformation = debugBuild;
			// every assembly loaded (with a file) and the given ones, once each by simple name
			HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "mscorlib" };
			IEnumerable<string> paths = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).Select(a => a.Location)
				.Concat(refAssemblies ?? new string[0]);
			foreach (string path in paths)
			{
				if (!String.IsNullOrEmpty(path) && names.Add(Path.GetFileNameWithoutExtension(path)))
					options.ReferencedAssemblies.Add(path);
			}
			using (CSharpCodeProvider provider = new CSharpCodeProvider())
			{
				CompilerResults results = code != null ? provider.CompileAssemblyFromSource(options, code)
					: provider.CompileAssemblyFromFile(options, files);
				// Compile errors raise ApplicationException in this stub, where CS-Script raises
				// its own CompilerException.
				if (results.Errors.HasErrors)
					throw new ApplicationException(String.Join(Environment.NewLine,
						results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString())));
				return results;
			}
		}
	}

	/// <summary>
	/// Creates objects from a script assembly.
	/// </summary>
	public class AsmHelper : IDisposable
	{
		private Assembly m_objAssembly;

		public AsmHelper(Assembly asm)
		{
			m_objAssembly = asm;
		}

		/// <summary>
		/// Creates an instance of the type with the given (full or simple) name.
		/// </summary>
		public object CreateObject(string typeName)
		{
			Type type = m_objAssembly.GetType(typeName) ??
				m_objAssembly.GetTypes().First(t => t.Name == typeName);
			return Activator.CreateInstance(type);
		}

		public void Dispose()
		{
			m_objAssembly = null;
		}
	}
}
