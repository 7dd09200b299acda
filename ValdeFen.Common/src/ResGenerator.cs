/*
 * Reads a library configuration XML, loads the string entries of each listed .resx file, lets them
 * be exported, edited and rewritten, and then builds per-library satellite assemblies with the
 * resgen and al command-line tools. The constructor parses the configuration into LibComp objects
 * that hold LibRes entries. vReadResources must run before the list, table, file and write
 * methods, because all of them read each LibRes.Resources. vWriteAllResx writes language-suffixed
 * .resx files into a temp folder under the startup path. vCompileLibs then turns those into
 * .resources files and one resources DLL per library, which it moves into a folder named after the
 * language code. Most failures are shown in a message box instead of being thrown.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Resources;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ValdeFen.Common
{
	
	public class ResGenerator
	{
		#region public members
		public ResGenerator(String szConfigFile, String szLanguage)
		{
            // When the configuration file doesn't exist, nothing is set: m_cLibs stays null and
            // m_IsDisposed stays true. Dispose then does nothing, and the other methods throw when
            // they iterate the libraries.
            if (File.Exists(szConfigFile))
            {
                m_szConfigFile = szConfigFile;
                m_szLanguage = szLanguage;
                m_cLibs = new List<LibComp>();
                m_cLibs = XMLReadLibConfig(m_szConfigFile);

                // The temp folder receives the generated .resx, .cs and .resources files.
                DirectoryInfo objTempDir = new DirectoryInfo(m_szTempPath);
                if (objTempDir.Exists == false)
                    objTempDir.Create();

                m_IsDisposed = false;
            }
		}
		public void Dispose()
		{
            if (m_IsDisposed)
                return;

			foreach (LibComp comp in m_cLibs)
				comp.Dispose();
            m_IsDisposed = true;
		}

		public void vReadResources(Boolean doFilter)
		{
			// The OrgResx folder is emptied and recreated on every call, then receives a copy of
			// each original .resx that is found.
			String szOrgResPath = Path.Combine(Application.StartupPath, "OrgResx");
			if (Directory.Exists(szOrgResPath))
				FileSystem.deleteDirectory(szOrgResPath, true);
			Directory.CreateDirectory(szOrgResPath);

			foreach (LibComp comp in m_cLibs)
			{
				DirectoryInfo dirInfo = new DirectoryInfo(comp.SourceFolder);

				foreach (LibRes file in comp.ResourceFiles)
				{
					// The file path is the source folder, then the optional resource sub-path,
					// then the file name. An empty Path leaves just the source folder.
					String szFile = Path.Combine(comp.SourceFolder, file.Path);
					szFile = Path.Combine(szFile, file.Name);
					// Clearing first means each call replaces the loaded entries rather than
					// merging them. A missing file stays empty and only produces a message.
					file.Resources.Clear();
					if(File.Exists(szFile))
					{
						FileInfo fi = new FileInfo(szFile);
						fi.CopyTo(Path.Combine(szOrgResPath, fi.Name), true);
						ResXResourceReader resRead = new ResXResourceReader(szFile);
						resRead.GetEnumerator();
						foreach (DictionaryEntry res in resRead)
						{
							String szEntryKey = res.Key.ToString(); ;
							String szEntryValue = res.Value.ToString();
							// With doFilter, an entry is kept only if its key matches none of the
							// excluded fragments and its value contains neither excluded text.
							// Keys containing ".Properties." pass only when they also contain
							// ".Caption" or ".Items". Because && binds tighter than ||, the
							// trailing "|| !doFilter" keeps every entry when doFilter is false.
							if (!szEntryKey.Contains(">>")
								&& !szEntryKey.Contains("$")
								&& !szEntryKey.Contains(".TabIndex" )
								&& !szEntryKey.Contains(".Size")
								&& !szEntryKey.Contains(".Location")
								&& !szEntryKey.Contains(".Width")
								&& !szEntryKey.Contains(".Visible")
								&& !szEntryKey.Contains(".VisibleIndex")
								&& !szEntryKey.Contains(".Buttons")
								&& !szEntryKey.Contains(".AutoHeight")
								&& !szEntryKey.Contains(".Dock")
								&& !szEntryKey.Contains(".ImageStream")
								&& !szEntryKey.Contains(".ImageSize")
								&& !szEntryKey.Contains(".Font")
								&& !szEntryKey.Contains(".AutoSize")
								&& !szEntryKey.Contains(".AutoSizeMode")
								&& !szEntryKey.Contains(".Enabled")
								&& !szEntryKey.Contains(".ApplicationIcon")
								&& !szEntryKey.Contains(".EditValue")
								&& !szEntryKey.Contains(".Categories")
								&& !szEntryKey.Contains("btn_")
								&& !szEntryKey.Contains("la_")
								&& !szEntryKey.Contains("cb_")
								&& !szEntryKey.Contains("xedt_")
								&& (!szEntryKey.Contains(".Properties.") || szEntryKey.Contains(".Caption") || szEntryKey.Contains(".Items"))
								&& !szEntryValue.Contains("System.Drawing.Bitmap")
								&& !szEntryValue.Contains("01.01.1900")
								&& !szEntryKey.Contains("CardCaptionFormat")
								&& !szEntryKey.Contains("NivusIcon")
								&& !szEntryKey.Contains("SmallWithTextWidth")
								&& !szEntryKey.Contains("SmallWithoutTextWidth")
								&& !szEntryKey.StartsWith("rg_")
								&& !szEntryKey.Contains("ImeMode")
								&& !szEntryKey.Contains("treeListColumn")
								&& !szEntryKey.Contains("BaseUnits")
							|| !doFilter
								)
								file.Resources.Add(szEntryKey, res.Value.ToString());
						}
						resRead.Close();
					}
					else MessageBox.Show("Resource " + szFile + " not found.");
				}
			}
		}

		public ArrayList GetCommonResourceList()
		{
			ArrayList objArrayList = new ArrayList();
			try
			{
				foreach (LibComp comp in m_cLibs)
				{
					foreach (LibRes resfile in comp.ResourceFiles)
					{
						// Each entry becomes "lib#resx file#key;value", for example
						// "Core#Main.resx#Title.Text;Hello". A '#' inside the names, or a ';'
						// inside the key, makes the parts ambiguous when they are split later.
						String szPre = comp.Name + "#" + resfile.Name + "#";
                        
						foreach (DictionaryEntry resentry in resfile.Resources)
						{
							String szKey = szPre + resentry.Key.ToString();
							String szCommonResEntry = szKey + ";" + resentry.Value.ToString();
							objArrayList.Add(szCommonResEntry);
						}//foreach
					}//foreach
				}//foreach
			}
			catch (Exception ex)
			{
				// An exception stops the scan, and the entries collected so far are returned.
				MessageBox.Show(ex.Message);
			}
			return objArrayList;
		}

		public DataTable GetCommonResourceTable()
		{
			try
			{
				// A new table is built on every call and the previous one is disposed, so a table
				// returned earlier should not be used after the next call.
				if (m_objTable != null)
					m_objTable.Dispose();

				m_objTable = new DataTable();
				m_objTable.Columns.Add("lib", System.Type.GetType("System.String"));
				m_objTable.Columns.Add("namespace", System.Type.GetType("System.String"));
				m_objTable.Columns.Add("key", System.Type.GetType("System.String"));
				m_objTable.Columns.Add("value", System.Type.GetType("System.String"));
                
				foreach (LibComp comp in m_cLibs)
				{
					foreach (LibRes resfile in comp.ResourceFiles)
					{
						foreach (DictionaryEntry resentry in resfile.Resources)
						{
							System.Data.DataRow objRow = m_objTable.NewRow();
							objRow["lib"] = comp.Name;
							// The namespace column is filled from the resource file name, not from
							// LibRes.NameSpace.
							objRow["namespace"] = resfile.Name;
							objRow["key"] = resentry.Key.ToString();
							objRow["value"] = resentry.Value.ToString();
							m_objTable.Rows.Add(objRow);
						}//foreach
					}//foreach
				}//foreach
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return m_objTable;
		}

		public void vWriteCommonResourceFile(String szFileName)
		{
			// Writes UTF-16 and replaces any existing file, one list entry per line.
			StreamWriter objWriter = new StreamWriter(szFileName, false, Encoding.Unicode);
			try
			{
                    ArrayList objArrayList = GetCommonResourceList();
                    foreach (String szCommonResEntry in objArrayList)
                        objWriter.WriteLine(szCommonResEntry);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			objWriter.Close();
		}
        
		public void UpdateResource(String szResKey, String szValue)
		{
			String szLine = szResKey;
			// The key is expected in the list format. Segment 0 is the library name, segment 1
			// (szResPath) is the resx file name and segment 2 (szResName) is the resource key.
			// Fewer than three segments throws IndexOutOfRangeException here, outside the try.
			String[] splitname = szLine.Split('#');
			String szResName = splitname[2], szResPath = splitname[1], szCompName = splitname[0];
			try
			{
				foreach (LibComp comp in m_cLibs)
				{
					// Every library with that name gets the update, and no message is shown if
					// none matches.
					if (comp.Name == szCompName)
						comp.UpdateResource(szResPath, szResName, szValue);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		public void vWriteAllResx()
		{
			try
			{
				foreach (LibComp comp in m_cLibs)
				{
					foreach (LibRes file in comp.ResourceFiles)
					{
						// Regex.Replace removes every "resx" in the name. With language "de",
						// "Main.resx" yields "Main.de.resx" and "Main.cs". With an empty language
						// the resx name becomes "Main..resx", which is the name m_szGenResource
						// builds as well.
						String szResFile = Regex.Replace(file.Name, "(resx)", "");
						String szCsFile = szResFile + "cs";
						szResFile = szResFile + m_szLanguage + ".resx";
						ResXResourceWriter resWriter = new ResXResourceWriter(Path.Combine(m_szTempPath, szResFile));
						// The .cs file is opened for appending, so repeated runs add lines to the
						// same file. Each line has the form key=rm.GetString("key",ci);.
						StreamWriter swriterFile = new StreamWriter(Path.Combine(m_szTempPath, szCsFile), true, Encoding.Unicode);
						//write resources
						foreach (DictionaryEntry dEntry in file.Resources)
						{
							resWriter.AddResource(dEntry.Key.ToString(), dEntry.Value.ToString());
							swriterFile.WriteLine("{0}=rm.GetString(\"{0}\",ci);", dEntry.Key.ToString());
						}
						// Generate writes the .resx file. An exception in any file skips all
						// remaining files and libraries.
						resWriter.Generate();
						resWriter.Close();
						swriterFile.Close();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		public void vCompileLibs()
		{
			String szRessource = String.Empty;
			try
			{
				foreach (LibComp comp in m_cLibs)
				{
					ArrayList objRessourceList = new ArrayList();
					// One .resources file is generated per resx. al.exe then embeds them all into
					// "<lib>.resources.dll" in the current working directory.
					foreach (LibRes file in comp.ResourceFiles)
						objRessourceList.Add(m_szGenResource(file.Name, m_szLanguage, file.NameSpace));
					//mergen mit al.exe (als String zurueck den gemergeten Namen)
					szRessource = m_szCompileResource(objRessourceList, m_szLanguage, comp.Name);
					objRessourceList.Clear();
					//ressource objekt in den sprachordner verschieben
					String szLibFolder = Path.Combine(m_szLanguage, szRessource);
					Directory.CreateDirectory(m_szLanguage);
					if(File.Exists(szLibFolder))
					File.Delete(szLibFolder);
					File.Move(szRessource, szLibFolder);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		#endregion

		#region private members
		private List<LibComp> m_cLibs;
		private DataTable m_objTable;
		private Boolean m_IsDisposed = true;
		/// <summary>
		/// This is only a default path; the constructor overwrites it when the given file exists.
		/// </summary>
		private String m_szConfigFile = "LibConfig.xml";
		private String m_szLanguage = "";
		/// <summary>
		/// All generated intermediate files go into this folder under the application's startup
		/// folder.
		/// </summary>
		private String m_szTempPath = Path.Combine(Application.StartupPath, "temp");

		private static bool m_ExecuteCommand(string szCommand, string szArguments, out string szResult, out string szErrors)
		{
			// Runs a tool hidden with redirected output. It returns true only when nothing but
			// whitespace came on standard error, and passes the output and error text back through
			// the out parameters.
			bool blnSuccuess = false;

			string szOut = string.Empty;
			string szError = string.Empty;

			Process process = null;
			ProcessStartInfo procStartInfo = new ProcessStartInfo(szCommand);
			procStartInfo.RedirectStandardOutput = true;
			procStartInfo.RedirectStandardError = true;
			procStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			procStartInfo.UseShellExecute = false;
			procStartInfo.CreateNoWindow = true;
			try
			{
				//Validate file existence
				Process.Start(procStartInfo);
				procStartInfo.Arguments = szArguments;
				process = Process.Start(procStartInfo);

				StreamReader stdOut = process.StandardOutput;  //validate if something was returned
				StreamReader stdError = process.StandardError; //validate if errors  returned

				string szErrRead = string.Empty;
				// Standard error is drained on a second thread while this thread reads standard
				// output, so neither pipe can fill up and block the child process.
				System.Threading.Thread objErrThread = new System.Threading.Thread(delegate() { szErrRead = stdError.ReadToEnd(); });
				objErrThread.Start();
				string szOutRead = stdOut.ReadToEnd();
				objErrThread.Join();

				process.WaitForExit();
				if (process.HasExited)
				{
					szOut = szOutRead;
					szError = szErrRead;
				}

				if (szError.Trim().Length == 0)
					blnSuccuess = true;
			}
			catch (Exception e)
			{
				string szErrMsg = e.Message;
				// On an exception the method returns false, with the message appended to the error
				// text after a newline.
				szError += Environment.NewLine + szErrMsg;
			}
			finally
			{
				if (process != null)
					process.Close();
			}

			szResult = szOut;
			szErrors = szError;
			return blnSuccuess;
		}
        
		private string m_szGenResource(String szFile, String szLanguage, String szNameSpace)
		{
			String szTemp;
			String szResSrc, szResDest;
			String szOut, szErr, szCommand;
			try
			{
				szCommand = "resgen.exe";
				szTemp = "";
				// The resx name is derived as in vWriteAllResx. With an empty language the
				// trailing dot is trimmed, so the output is "<namespace>.Main.resources"; with
				// "de" it is "<namespace>.Main.de.resources".
				szFile = Regex.Replace(szFile, "(resx)", "");
				szResSrc = Path.Combine(m_szTempPath, szFile + szLanguage + ".resx");
				if (szLanguage == String.Empty)
					szFile = szFile.TrimEnd('.');
				szResDest = Path.Combine(m_szTempPath, szNameSpace + "." + szFile + szLanguage + ".resources");
				szTemp = "\"" + szResSrc + "\" \"" + szResDest + "\"";
				// The result of resgen isn't checked; the destination path is returned either way.
				m_ExecuteCommand(szCommand, szTemp, out szOut, out szErr);
				return szResDest;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return "";
		}
        
		private String m_szCompileResource(ArrayList cszSrcFiles, String szLanguage, String szCompName)
		{
			try
			{
				String szCommand = "al.exe";
				String szTemp = "";
				String szDest = String.Empty;
				String szOut, szErr;
				foreach (String szFile in cszSrcFiles)
					szTemp += " /embed:\"" + szFile + "\"";
				szTemp += " /culture:\"" + szLanguage + "\"";
				szDest = szCompName + ".resources.dll";
				szTemp += " /out:\"" + szDest + "\"";
				m_ExecuteCommand(szCommand, szTemp, out szOut, out szErr);
				// Any error output makes the method return an empty name.
				if (szErr != "" )
					szDest = String.Empty;
				return szDest;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return String.Empty;
		}
        
		#endregion

		#region xml functions
		private List<LibComp> XMLReadLibConfig(String szFile)
		{
			List<LibComp> retVal = new List<LibComp>();
			try
			{
				XmlReaderSettings objSettings = new XmlReaderSettings();
				// DTDs are rejected and no resolver is used while the file is loaded.
				objSettings.DtdProcessing = DtdProcessing.Prohibit;
				objSettings.XmlResolver = null;
				XElement LibDoc;
				using (XmlReader objReader = XmlReader.Create(szFile, objSettings))
					LibDoc = XElement.Load(objReader);
				XElement LibCollec = new XElement("LibCollection");

				// Expects LibComp elements anywhere below the root, each with name and path
				// attributes. Their Resource children carry the resx file name as text, a required
				// namespace attribute and an optional path.
				foreach (XElement elem in LibDoc.Descendants("LibComp"))
				{
					LibComp libcomp = new LibComp();
					libcomp.Name = elem.Attribute("name").Value.ToString();
					libcomp.SourceFolder = elem.Attribute("path").Value.ToString();
					foreach (XElement xe in elem.Elements("Resource"))
					{
						String szResName = xe.Value.ToString();
						String szNameSpace = xe.Attribute("namespace").Value.ToString();

						XAttribute xe_path = xe.Attribute("path");
						LibRes res = new LibRes { Name = szResName, NameSpace = szNameSpace };
						if (xe_path != null)
							res.Path = xe_path.Value.ToString();

						libcomp.ResourceFiles.Add(res);
					}
					retVal.Add(libcomp);
				}
			}
			catch (Exception ex)
			{
				// A missing required attribute throws NullReferenceException. The message is shown
				// and the libraries parsed before it are returned.
				MessageBox.Show(ex.Message);
			}
			return retVal;
		}
		#endregion

		/// <summary>
		/// Used as the suffix in generated file names, as the al culture and as the output folder
		/// name. An empty value produces culture-neutral names.
		/// </summary>
		public string LanguageCode
		{
			get { return m_szLanguage; }
			set { m_szLanguage = value; }
		}
		public DataTable ResourceTable
		{
			get { return m_objTable; }
		}
	}
}
