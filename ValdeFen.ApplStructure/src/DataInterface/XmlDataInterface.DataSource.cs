using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using ValdeFen.Common;
using static ValdeFen.ApplStructure.ValdeFenAPI;

namespace ValdeFen.ApplStructure.DataInterface
{
	/// <summary>
	/// XmlDataInterface: measurement values of the MSData files, add-ons of the application settings, geometry schemas and ATV tables
	/// </summary>
	public partial class XmlDataInterface : IDataStorage
	{
		#region IDataStorage Members

		#region Measurement values

		/// <summary>
		/// Reads the values (Values element with MV children) of a measurement series
		/// </summary>
		XElement IDataStorage.ReadMSData(string szProject, int MSId)
		{
			return XElement.Load(m_szGetMSDataRepository(szProject, MSId)).Element("Values");
		}

		/// <summary>
		/// Loads the values between objStart and objStop into the series' data table
		/// </summary>
		void IDataStorage.ReadFromDataSource(MeasurementSeries objMS, Guid nWSID, DateTime objStart, DateTime objStop)
		{
			DataTable objTable = MSUtilities.GetEmptyTable();
			// Every MV needs Date and LogId attributes. A missing LogId throws when the row is
			// built.
			foreach (XElement xMV in XElement.Load(m_szGetMSDataRepository(objMS.RootProject.ProjectName, objMS.ID)).Element("Values").Elements("MV"))
			{
				DateTime objTime = m_objGetDate(xMV);
				// The range is inclusive at both ends, like the merge. TotalData is replaced, so
				// it holds only this range.
				if (objTime >= objStart && objTime <= objStop)
					objTable.Rows.Add(objTime, Config.ToMeasurementValue(xMV.Value, objMS.NoDataSymbol), Convert.ToInt32(xMV.Attribute("LogId").Value));
			}
			objMS.TotalData = objTable;
			objMS.IsDataLoaded = true;
		}

		/// <summary>
		/// Writes (inserts or replaces) one value of a measurement series
		/// </summary>
		void IDataStorage.WriteMSDataValue(string szProject, int MSId, DateTime objTime, double fValue, int nLogId, int nIDP)
		{
			m_vMergeValues(m_szGetMSDataRepository(szProject, MSId), new XElement("Values", new XElement("MV",
				new XAttribute("Date", objTime.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)), new XAttribute("LogId", nLogId),
				fValue.ToMeasurementValueString(nIDP))));
		}

		void IDataStorage.WriteDataValue2Source(DateTime objDateTimeStamp, double fValue, MeasurementSeries objMS, bool bIsInGap)
		{
			((IDataStorage)this).WriteMSDataValue(objMS.RootProject.ProjectName, objMS.ID, objDateTimeStamp, fValue, Config.TempChangedValue, objMS.Unit.DecimalPlaces);
		}

		/// <summary>
		/// Replaces the stored values in the time range of objMergeData by its rows
		/// </summary>
		void IDataStorage.MergeData2MS(MeasurementSeries objMS, DataTable objMergeData)
		{
			// An empty table is skipped because the merge takes Min and Max of the dates, which
			// fail on an empty set.
			if (objMergeData.Rows.Count > 0)
				m_vMergeValues(m_szGetMSDataRepository(objMS.RootProject.ProjectName, objMS.ID), Config.ConvertDataTable2XMLstructure(objMergeData));
		}

		#endregion

		#region Add-ons

		/// <summary>
		/// Adds an AddOn element to the AddOns of the application settings
		/// </summary>
		void IDataStorage.InstallAddOn(string szSettingsFile, string szName, string szFilePath, string szAssembly, string szInstallCode)
		{
			try
			{
				XElement xSettings = XElement.Load(szSettingsFile);
				// The AddOns element is created on the first install so the Add below has a
				// parent.
				if (xSettings.Element("AddOns") == null)
					xSettings.Add(new XElement("AddOns"));
				xSettings.Element("AddOns").Add(new XElement("AddOn", new XAttribute("Name", szName), new XAttribute("Path", szFilePath),
					new XAttribute("Assembly", szAssembly), new XAttribute("InstallCode", szInstallCode)));
				xSettings.Save(szSettingsFile);
			}
			catch (Exception ex)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.XMLFileError, MsgAccess.User, ex.Message, ex));
			}
		}

		void IDataStorage.UnInstallAddOn(string szSettingsFile, string szInstallCode)
		{
			try
			{
				XElement xSettings = XElement.Load(szSettingsFile);
				// Every AddOn with this InstallCode is removed. No match, or no AddOns element,
				// leaves the file unchanged but still saved.
				xSettings.Elements("AddOns").Elements("AddOn").Where(a => (string)a.Attribute("InstallCode") == szInstallCode).Remove();
				xSettings.Save(szSettingsFile);
			}
			catch (Exception ex)
			{
				throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.XMLFileError, MsgAccess.User, ex.Message, ex));
			}
		}

		/// <summary>
		/// The installed add-ons: colChecked, colName, colPath, colAssembly, colInstallCode
		/// </summary>
		DataTable IDataStorage.ReadAddOns(string szSettingsFile)
		{
			DataTable objTable = new DataTable();
			objTable.Columns.Add("colChecked", typeof(bool));
			foreach (string szColumn in new[] { "colName", "colPath", "colAssembly", "colInstallCode" })
				objTable.Columns.Add(szColumn);
			foreach (XElement xAddOn in XElement.Load(szSettingsFile).Elements("AddOns").Elements("AddOn"))
				objTable.Rows.Add(false, (string)xAddOn.Attribute("Name"), (string)xAddOn.Attribute("Path"), (string)xAddOn.Attribute("Assembly"),
					(string)xAddOn.Attribute("InstallCode"));
			return objTable;
		}

		#endregion

		#region Schemas and tables

		/// <summary>
		/// Reads an ATV table (Table element of that Type in ATVTables.xml; one Row element per row, one attribute per column)
		/// </summary>
		DataTable IDataStorage.ReadATVTable(Config.ATVTableTypes nATVType)
		{
			DataTable objTable = new DataTable(nATVType.ToString());
			XElement xTable = XElement.Load(Path.Combine(GlobalAPI.AppSetting.AppPath, "Settings", "ATVTables.xml")).Elements("Table")
				.FirstOrDefault(a => (string)a.Attribute("Type") == nATVType.ToString());
			// A missing table or a table with no rows yields an empty DataTable with no columns,
			// not an error.
			if (xTable == null || !xTable.Elements("Row").Any())
				return objTable;
			// Columns come from the first Row's attributes, and each row's values are matched by
			// position. Every Row must list the same attributes in the same order. A row with an
			// extra attribute makes Rows.Add throw.
			foreach (XAttribute xColumn in xTable.Element("Row").Attributes())
				objTable.Columns.Add(xColumn.Name.LocalName, typeof(double));
			foreach (XElement xRow in xTable.Elements("Row"))
				objTable.Rows.Add(xRow.Attributes().Select(a => (object)a.Value.ToDouble()).ToArray());
			return objTable;
		}

		/// <summary>
		/// All geometry schemas (Schemas element with Container and NF_Schema elements)
		/// </summary>
		XElement IDataStorage.ReadSchemas()
		{
			return XElement.Load(m_szSchemasPath);
		}

		void IDataStorage.WriteTotalSchemas(XElement xAllSchemas)
		{
			xAllSchemas.Save(m_szSchemasPath);
		}

		/// <summary>
		/// Replaces the schema element with the same ID, or adds it
		/// </summary>
		void IDataStorage.WriteSchema(XElement xSchema)
		{
			XElement xSchemas = XElement.Load(m_szSchemasPath);
			// The search uses Descendants, so a schema nested inside a Container is found. A new
			// schema is appended directly under the root. If xSchema has no ID, it replaces the
			// first same-named element that also lacks one.
			XElement xOld = xSchemas.Descendants(xSchema.Name).FirstOrDefault(a => (string)a.Attribute("ID") == (string)xSchema.Attribute("ID"));
			if (xOld != null)
				xOld.ReplaceWith(xSchema);
			else
				xSchemas.Add(xSchema);
			xSchemas.Save(m_szSchemasPath);
		}

		#endregion

		#endregion

		#region private

		private static string m_szSchemasPath => Path.Combine(GlobalAPI.AppSetting.AppPath, "Settings", "Schemas.xml");

		/// <summary>
		/// Dates are written with Config.DateTimeFormat and parsed here with the same format info,
		/// so the two must round-trip.
		/// </summary>
		private static DateTime m_objGetDate(XElement xMV) => DateTime.Parse(xMV.Attribute("Date").Value, Config.DateTimeFormatInfo);

		/// <summary>
		/// Replaces the stored MV elements in the time range of the new ones by them, in time order
		/// </summary>
		private static void m_vMergeValues(string szFile, XElement xNewValues)
		{
			XElement xDoc = XElement.Load(szFile);
			// Min and Max throw InvalidOperationException when there are no MV elements. Callers
			// must pass at least one value.
			DateTime objStart = xNewValues.Elements("MV").Min(m_objGetDate), objStop = xNewValues.Elements("MV").Max(m_objGetDate);
			// Both ends are inclusive. New values at 10:00 and 12:00 remove every stored value
			// from 10:00 to 12:00, including one at 11:00 that has no replacement.
			xDoc.Element("Values").Elements("MV").Where(a => m_objGetDate(a) >= objStart && m_objGetDate(a) <= objStop).Remove();
			// ToList takes the current children before ReplaceNodes empties Values, because the
			// sequence is read from those same children. OrderBy keeps the file in time order, so
			// later range reads and merges see sorted dates.
			xDoc.Element("Values").ReplaceNodes(xDoc.Element("Values").Elements("MV").Concat(xNewValues.Elements("MV")).OrderBy(m_objGetDate).ToList());
			xDoc.Save(szFile);
		}

		#endregion
	}
}
