using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

using ValdeFen;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;

using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Units;

namespace ValdeFen.WinComponents.Calculation
{
	public partial class PelraToCalcView : XtraUserControl, IHostControl
	{
		#region Methods

		/// <summary>
		/// Clears the grid and disables export and Froude when nothing is selected or bClearTable
		/// is set. Otherwise it rebuilds the table. Each NUnit is built from a unit configuration,
		/// so setting BaseValue converts the value into DisplayValue in that unit's display unit.
		/// </summary>
		private void UpdateResultTable( bool bClearTable )
		{
			if (m_nCurState == CalcStates.NothingSelected || bClearTable)
			{
				gcCalcResult.DataSource = null;
				gcCalcResult.Invalidate();

				gvCalcResult.PopulateColumns();

				btnCalcExport.Enabled = btnFroude.Enabled = false;

				return;
			}

			// objArea and objHydraulicRadius both copy the level unit configuration. Further down,
			// objHydraulicRadius carries the perimeter and objArea the hydraulic radius, and their
			// DisplayUnit goes into those two captions. Reynolds and Froude use the dimensionless
			// "ND" unit.
			NUnit objArea = new NUnit(m_objCalcH.CurrentConfigurationAsXML());
			NUnit objHydraulicRadius = new NUnit(m_objCalcH.CurrentConfigurationAsXML());
			NUnit objReynolds = new NUnit(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("ND").CurrentConfigurationAsXML());
			NUnit objVelocity = new NUnit(m_objCalcV.CurrentConfigurationAsXML());
			NUnit objFroude = new NUnit(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("ND").CurrentConfigurationAsXML());
			NUnit objCurArea = new NUnit(m_objCalcArea.CurrentConfigurationAsXML());
			NUnit objQ = new NUnit(UC_CalcFlowRate.Unit.CurrentConfigurationAsXML());
			NUnit objCalcIncrement = new NUnit(UC_CalcIncrement.Unit.CurrentConfigurationAsXML());

			DefaultCalcResultTable();

			// The continuity method gives exactly one row. The h, v and Q display values are
			// copied from the inputs, and the geometric values are computed from h in base units.
			if (m_nCurCalcMethod == CalculationMethod.ContinuityEquation)
			{
				DataRow objRow = m_objResultTable.NewRow();

				objRow[PelraToResultColNames.ID.ToString()] = 1;
				objRow[PelraToResultColNames.H.ToString()] = UC_CalcH.DisplayValue.ToString();
				objRow[PelraToResultColNames.V.ToString()] = UC_CalcV.DisplayValue.ToString();
				objRow[PelraToResultColNames.Q.ToString()] = UC_CalcFlowRate.DisplayValue.ToString();

				// Area goes through objCurArea to get display units. Width is stored as the raw
				// geometry result with no unit conversion.
				objCurArea.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetArea(UC_CalcH.BaseValue);
				objRow[PelraToResultColNames.Area.ToString()] = objCurArea.DisplayValue.ToString();
				objRow[PelraToResultColNames.Width.ToString()] = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetWidth(UC_CalcH.BaseValue);

				objHydraulicRadius.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetPerimeter(UC_CalcH.BaseValue);
				objRow[PelraToResultColNames.Perimeter.ToString()] = objHydraulicRadius.DisplayValue.ToString();

				objArea.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetHydraulicR(UC_CalcH.BaseValue);
				objRow[PelraToResultColNames.HydraulicR.ToString()] = objArea.DisplayValue.ToString();

				// Reynolds uses h as the length together with v and the viscosity base value.
				// Froude uses only h and v.
				objReynolds.BaseValue = StandardCalculation.GetReynolds(UC_CalcH.BaseValue, UC_CalcV.BaseValue, UC_Viscosity.Unit.BaseValue);
				objRow[PelraToResultColNames.Reynolds.ToString()] = objReynolds.DisplayValue;

				objFroude.BaseValue = StandardCalculation.GetFroude(UC_CalcH.BaseValue, UC_CalcV.BaseValue);
				objRow[PelraToResultColNames.Froude.ToString()] = objFroude.DisplayValue;

				m_objResultTable.Rows.Add(objRow);
			}
			else if (m_nCurCalcMethod == CalculationMethod.ManningStrickler)
			{
				// Manning-Strickler steps the depth from 0 by the increment up to HMax. The factor
				// 1.000001 keeps a final depth that equals HMax despite drift from adding floats.
				// Example: HMax 1.0 and increment 0.1 give 11 rows, IDs 1 to 11, for h = 0, 0.1,
				// …, 1.0. The last sum may be 1.0000000000000002, which still passes the test.
				int iID = 1;
				double dblObjH = 0;

				while (dblObjH <= UC_CalcHMax.BaseValue * 1.000001)
				{
					// Rounding to 5 decimals is stored back into dblObjH, so drift is removed at
					// every step instead of building up over the loop.
					dblObjH = Math.Round(dblObjH, 5);

					objCalcIncrement.BaseValue = dblObjH;
					
					DataRow objRow = m_objResultTable.NewRow();

					objRow[PelraToResultColNames.ID.ToString()] = (int)iID;
					objRow[PelraToResultColNames.H.ToString()] = objCalcIncrement.DisplayValue.ToString();

					// Velocity and flow come from slope, roughness and the active geometry at this
					// depth. objVelocity.BaseValue is reused below for Reynolds and Froude, so
					// every value in a row belongs to the same depth.
					objVelocity.BaseValue = StandardCalculation.GetVelocity(dblObjH, UC_CalcDecline.BaseValue, UC_CalcRougness.BaseValue, GetCurGeometry());
					objRow[PelraToResultColNames.V.ToString()] = objVelocity.DisplayValue.ToString();

					objQ.BaseValue = StandardCalculation.GetFlowrate(dblObjH, UC_CalcDecline.BaseValue, UC_CalcRougness.BaseValue, GetCurGeometry());
					objRow[PelraToResultColNames.Q.ToString()] = objQ.DisplayValue.ToString();

					objCurArea.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetArea(dblObjH);
					objRow[PelraToResultColNames.Area.ToString()] = objCurArea.DisplayValue.ToString();
					// As in the continuity branch, width is written unconverted.
					objRow[PelraToResultColNames.Width.ToString()] = GetCurGeometry().GetWidth(dblObjH);

					objHydraulicRadius.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetPerimeter(dblObjH);
					objRow[PelraToResultColNames.Perimeter.ToString()] = objHydraulicRadius.DisplayValue.ToString();

					objArea.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetHydraulicR(dblObjH);
					objRow[PelraToResultColNames.HydraulicR.ToString()] = objArea.DisplayValue.ToString();

					objReynolds.BaseValue = StandardCalculation.GetReynolds(dblObjH, objVelocity.BaseValue, UC_Viscosity.Unit.BaseValue);
					objRow[PelraToResultColNames.Reynolds.ToString()] = objReynolds.DisplayValue;

					objFroude.BaseValue = StandardCalculation.GetFroude(dblObjH, objVelocity.BaseValue);
					objRow[PelraToResultColNames.Froude.ToString()] = objFroude.DisplayValue;

					iID++;
					m_objResultTable.Rows.Add(objRow);

					// The increment and HMax are both base values, so this step stays in the same
					// unit as the loop bound.
					dblObjH += UC_CalcIncrement.BaseValue;
				}
			}

			// Captions are set after binding and find columns by the table's field names. Each
			// unit caption reads "label [display unit]".
			gcCalcResult.DataSource = m_objResultTable;

			gvCalcResult.Columns[PelraToResultColNames.ID.ToString()].Caption = ResWinComponents.laID;
			gvCalcResult.Columns[PelraToResultColNames.H.ToString()].Caption = string.Format("{0} [{1}]",ResPropLabels.laLevel, UC_CalcH.Unit.DisplayUnit);
			gvCalcResult.Columns[PelraToResultColNames.V.ToString()].Caption = string.Format("{0} [{1}]",ResWinComponents.laVelocity, UC_CalcV.Unit.DisplayUnit);
			gvCalcResult.Columns[PelraToResultColNames.Q.ToString()].Caption = string.Format("{0} [{1}]",ResWinComponents.laQuantity, UC_CalcFlowRate.Unit.DisplayUnit);
			gvCalcResult.Columns[PelraToResultColNames.Area.ToString()].Caption = string.Format("{0} [{1}]",ResWinComponents.laArea, objCurArea.DisplayUnit);
			gvCalcResult.Columns[PelraToResultColNames.Perimeter.ToString()].Caption = string.Format("{0} [{1}]", ResWinComponents.laHydraulicPerimeter, objHydraulicRadius.DisplayUnit);
			gvCalcResult.Columns[PelraToResultColNames.HydraulicR.ToString()].Caption = string.Format("{0} [{1}]",ResWinComponents.laHydraulicRadius, objArea.DisplayUnit);
			gvCalcResult.Columns[PelraToResultColNames.Froude.ToString()].Caption = ResWinComponents.laFroude;
			gvCalcResult.Columns[PelraToResultColNames.Reynolds.ToString()].Caption = ResWinComponents.laReynold;

			gcCalcResult.Invalidate();

			// Visibility is applied before BestFitColumns, so column widths are fitted to the
			// columns that are shown.
			UpdateTableVisuality();
			gvCalcResult.BestFitColumns();
			gvCalcResult.Invalidate();

			btnCalcExport.Enabled = btnFroude.Enabled = true;
		}

		/// <summary>
		/// Starts at index 1, so column 0 (ID) keeps its state. Positions 1 to 9 each follow one
		/// menu check item, in the order level, velocity, flow, area, width, perimeter, hydraulic
		/// radius, Reynolds, Froude. Checked columns get consecutive VisibleIndex values from 1.
		/// Example: level unchecked, velocity and flow checked gives velocity 1 and flow 2. Any
		/// column past 9 is hidden.
		/// </summary>
		private void UpdateTableVisuality()
		{
			int iViewIndex = 1;

			for (int c = 1; c < gvCalcResult.Columns.Count; c++)
			{
				if (c == 1)
				{
					gvCalcResult.Columns[c].Visible = BaseComp.Menu.bciShowNFCalcLevel.Checked;
					if ( BaseComp.Menu.bciShowNFCalcLevel.Checked )
						gvCalcResult.Columns[c].VisibleIndex = iViewIndex++;
				}
				if (c == 2)
				{
					gvCalcResult.Columns[c].Visible = BaseComp.Menu.bciShowNFCalcVelocity.Checked;
					if ( BaseComp.Menu.bciShowNFCalcVelocity.Checked )
						gvCalcResult.Columns[c].VisibleIndex = iViewIndex++;
				}
				if (c == 3)
				{
					gvCalcResult.Columns[c].Visible = BaseComp.Menu.bciShowNFCalcFlowrate.Checked;
					if ( BaseComp.Menu.bciShowNFCalcFlowrate.Checked )
						gvCalcResult.Columns[c].VisibleIndex = iViewIndex++;
				}
				if (c == 4)
				{
					gvCalcResult.Columns[c].Visible = BaseComp.Menu.bciShowNFCalcArea.Checked;
					if ( BaseComp.Menu.bciShowNFCalcArea.Checked )
						gvCalcResult.Columns[c].VisibleIndex = iViewIndex++;
				}
				if (c == 5)
				{
					gvCalcResult.Columns[c].Visible = BaseComp.Menu.bciShowNFCalcWidth.Checked;
					gvCalcResult.Columns[c].Visible = false;
					
					if ( BaseComp.Menu.bciShowNFCalcWidth.Checked )
						gvCalcResult.Columns[c].VisibleIndex = iViewIndex++;
				}
				if (c == 6)
				{
					gvCalcResult.Columns[c].Visible = BaseComp.Menu.bciShowNFCalcPerimeter.Checked;
					if ( BaseComp.Menu.bciShowNFCalcPerimeter.Checked )
						gvCalcResult.Columns[c].VisibleIndex = iViewIndex++;
				}
				if (c == 7)
				{
					gvCalcResult.Columns[c].Visible = BaseComp.Menu.bciShowNFCalcHydraulicR.Checked;
					if ( BaseComp.Menu.bciShowNFCalcHydraulicR.Checked )
						gvCalcResult.Columns[c].VisibleIndex = iViewIndex++;
				}
				if (c == 8)
				{
					gvCalcResult.Columns[c].Visible = BaseComp.Menu.bciShowNFCalcReynolds.Checked;
					if ( BaseComp.Menu.bciShowNFCalcReynolds.Checked )
						gvCalcResult.Columns[c].VisibleIndex = iViewIndex++;
				}
				if (c == 9)
				{
					gvCalcResult.Columns[c].Visible =  BaseComp.Menu.bciShowNFCalcFroude.Checked;
					if ( BaseComp.Menu.bciShowNFCalcFroude.Checked )
						gvCalcResult.Columns[c].VisibleIndex = iViewIndex++;
				}
				if (c > 9)
					gvCalcResult.Columns[c].Visible = false;
			}
			gcCalcResult.Invalidate();

			gcCalcResult.ForceInitialize();
		}

		#region State Machines

		/// <summary>
		/// Manage the state machine of the current calculation method
		/// </summary>
		private void SelectStateMachine()
		{
			// The state machine runs before the calculation, so the calculation sees the updated
			// m_nCurState and m_nChangedValue.
			if (m_nCurCalcMethod == CalculationMethod.ContinuityEquation)
			{
				SMContinuityEquation();
				DoCMCalculation();
			}
			else if (m_nCurCalcMethod == CalculationMethod.ManningStrickler)
			{
				SMManningStrickler();
				DoMSCalculation();
			}
		}

		/// <summary>
		/// Manage State of the H, V, Q
		/// </summary>
		private void SMContinuityEquation()
		{
			// Only one of h, v, Q can be fixed. The first checked box, in the order h, v, Q,
			// decides the state and disables the other two. m_nChangedValue is seeded only while
			// it is none, so an earlier choice is kept. If the check fails, the Check method
			// unchecks the box and m_nCurState stays as it was. With nothing checked, all three
			// boxes are enabled again.
			if (cbH.Checked)
			{
				if (CheckHValue())
				{
					m_nCurState = CalcStates.hFix;
                
					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.v;

					cbV.Enabled = cbQ.Enabled = false;
				}
			}
			else if (cbV.Checked)
			{
				if (CheckVValue())
				{
					m_nCurState = CalcStates.vFix;

					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.h;

					cbH.Enabled = cbQ.Enabled = false;
				}
			}
			else if (cbQ.Checked)
			{
				if (CheckQValue())
				{
					m_nCurState = CalcStates.QFix;

					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.h;

					cbH.Enabled = cbV.Enabled = false;
				}
			}
			else
			{
				m_nCurState = CalcStates.NothingSelected;
				cbH.Enabled = cbV.Enabled = cbQ.Enabled = true;
			}
		}

		/// <summary>
		/// Manage state of the H, Q, I, k
		/// </summary>
		private void SMManningStrickler()
		{
			if (cbH.Checked && cbK.Checked)
			{
				if (CheckHValue() && CheckKValue())
				{
					m_nCurState = CalcStates.hkFix;

					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.I;

					cbS.Enabled = cbQ.Enabled = false;
				}
			}
			else if (cbH.Checked && cbQ.Checked)
			{
				if (CheckHValue() && CheckQValue())
				{
					m_nCurState = CalcStates.hQFix;

					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.I;

					cbK.Enabled = cbS.Enabled = false;
				}
			}
			else if (cbH.Checked && cbS.Checked)
			{
				if (CheckHValue() && CheckIValue())
				{
					m_nCurState = CalcStates.hIFix;

					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.k;

					cbK.Enabled = cbQ.Enabled = false;
				}
			}
			else if (cbH.Checked)
			{
				if (CheckHValue())
				{
					m_nCurState = CalcStates.hFix;

					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.h;

					cbK.Enabled = cbQ.Enabled = cbS.Enabled = true;
				}
			}
			else if (cbK.Checked && cbQ.Checked)
			{
				if (CheckKValue() && CheckQValue())
				{
					m_nCurState = CalcStates.QkFix;

					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.I;

					cbS.Enabled = cbH.Enabled = false;
				}
			}
			else if (cbS.Checked && cbQ.Checked)
			{
				if (CheckIValue() && CheckQValue())
				{
					m_nCurState = CalcStates.QIFix;

					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.k;

					cbK.Enabled = cbH.Enabled = false;
				}
			}
			else if (cbQ.Checked)
			{
				if (CheckQValue() )
				{
					m_nCurState = CalcStates.QFix;
					cbS.Enabled = cbK.Enabled = cbH.Enabled = true;
				}
			}
			else if (cbS.Checked && cbK.Checked)
			{
				if (CheckIValue() && CheckKValue())
				{
					m_nCurState = CalcStates.kIFix;

					if (m_nChangedValue == ChangedValue.none)
						m_nChangedValue = ChangedValue.h;

					cbH.Enabled = cbQ.Enabled = false;
				}
			}
			else if (cbS.Checked)
			{
				if (CheckIValue())
				{
					m_nCurState = CalcStates.IFix;
					cbH.Enabled = cbQ.Enabled = cbK.Enabled = true;
				}
			}
			else if (cbK.Checked)
			{
				if (CheckKValue())
				{
					m_nCurState = CalcStates.kFix;
					cbS.Enabled = cbQ.Enabled = cbH.Enabled = true;
				}
			}
			else
			{
				m_nCurState = CalcStates.NothingSelected;
			}
		}

		/// <summary>
		/// Check Input Parameters of H
		/// </summary>
		/// <returns></returns>
		private bool CheckHValue()
		{
			// A non-positive base value shows the error text, starts the timer whose Tick clears
			// that text, and unchecks cbH. A positive value clears any earlier message. The other
			// Check methods follow the same pattern.
			if (UC_CalcH.BaseValue <= 0)
			{
				laCalcError.Text = ResMessages.erHGreaterThan0;
				m_objMessageReseTimer.Start();

				cbH.Checked = false;
				return false;
			}
			else
			{
				laCalcError.Text = string.Empty;
				return true;
			}
		}

		/// <summary>
		/// Check Input Parameters of V
		/// </summary>
		/// <returns></returns>
		private bool CheckVValue()
		{
			if (UC_CalcV.BaseValue <= 0)
			{
				laCalcError.Text = ResMessages.erVGreaterThan0;
				m_objMessageReseTimer.Start();

				cbV.Checked = false;
				return false;
			}
			else
			{
				laCalcError.Text = string.Empty;
				return true;
			}
		}

		/// <summary>
		/// Check Input Parameters of Q
		/// </summary>
		/// <returns></returns>
		private bool CheckQValue()
		{
			if (UC_CalcFlowRate.BaseValue <= 0)
			{
				laCalcError.Text = ResMessages.erQGreaterThan0;
				m_objMessageReseTimer.Start();

				cbQ.Checked =false;
				return false;
			}
			else
			{
				laCalcError.Text = string.Empty;
				return true;
			}
		}

		/// <summary>
		/// Check Input Parameters of K
		/// </summary>
		/// <returns></returns>
		private bool CheckKValue()
		{
			if (UC_CalcRougness.BaseValue <= 0)
			{
				laCalcError.Text = ResMessages.erKGreaterThan0;
				m_objMessageReseTimer.Start();

				cbK.Checked = false;
				return false;
			}
			else
			{
				laCalcError.Text = string.Empty;
				return true;
			}
		}

		/// <summary>
		/// Check Input Parameters of I
		/// </summary>
		/// <returns></returns>
		private bool CheckIValue()
		{
			// The slope value comes from UC_CalcDecline and is linked to the cbS checkbox.
			if(UC_CalcDecline.BaseValue <= 0)
			{
				laCalcError.Text = ResMessages.erIGreaterThan0;
				m_objMessageReseTimer.Start();

				cbS.Checked = false;
				return false;
			}
			else
			{
				laCalcError.Text = string.Empty;
				return true;
			}
		}

		/// <summary>
		/// Return current active geometry
		/// </summary>
		/// <returns></returns>
		private IStdProfiles GetCurGeometry()
		{
			// Gives the same geometry that UpdateResultTable and
			// propertyGridControl1_CellValueChanged read inline through
			// m_cobjUCGeo[m_nActiveGeometry].
			return ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry;
		}
		#endregion

		#endregion

		#region Events

		//Behandelt change Event
		private void rgCalculationMethod_SelectedIndexChanged(object sender, EventArgs e)
		{
			// All checkboxes and the shared state are reset first, so nothing fixed under the old
			// method carries over. Any index other than 0 or 1 leaves m_nCurCalcMethod unchanged.
			cbH.Checked = cbV.Checked = cbQ.Checked = cbK.Checked = cbS.Checked = false;

			m_nChangedValue = ChangedValue.none;
			m_nCurState = CalcStates.NothingSelected;

			if (rbgCalculationMethod.SelectedIndex == 0)
			{
				// Continuity uses h, v and Q only, so roughness, slope and the depth-series inputs
				// are switched off.
				cbK.Enabled = cbS.Enabled = false;
				cbV.Enabled = UC_CalcV.Enabled = true;
				UC_CalcRougness.Enabled = false;
				UC_CalcDecline.Enabled = false;

				UC_CalcIncrement.Enabled = UC_CalcHMax.Enabled = false;

				m_nCurCalcMethod = CalculationMethod.ContinuityEquation;
			}
			else if (rbgCalculationMethod.SelectedIndex == 1)
			{
				// Manning-Strickler computes velocity itself, so the v input is disabled and the
				// series inputs (increment, HMax) are enabled.
				UC_CalcIncrement.Enabled = UC_CalcHMax.Enabled = true;

				cbK.Enabled = UC_CalcRougness.Enabled = true;
				cbS.Enabled = UC_CalcDecline.Enabled = true;
				cbV.Enabled = UC_CalcV.Enabled = false;

				m_nCurCalcMethod = CalculationMethod.ManningStrickler;
			}
		}

		//Behandelt menu aufruf
		private void gcCalcResult_MouseUp(object sender, MouseEventArgs e)
		{
			PopupMenu objPopupMenu = BaseComp.Menu.pmPelraToCalc;
			// The menu opens only on a right click with no modifier keys, and only while the grid
			// has a data source, which UpdateResultTable sets to null when it clears the table.
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None && gcCalcResult.DataSource != null)
			{
				BaseComp.Menu.InitApplicationComponents("pmGridControls");

				//Cursorposition wird von e.X /e.Y in Screen Position konvertiert.
				Point objPoint = new Point(e.X, e.Y);
				// ShowPopup expects screen coordinates.
				objPoint = gcCalcResult.PointToScreen(objPoint);
				objPopupMenu.ShowPopup(objPoint);
			}
		}

		//Get Event from SytevexMenu when column visibility changed
		private void GlobalAPI_Event_PelraToCalcColumnChanged(PelraToResultColNames nColumn, bool bChecked)
		{
			// The arguments are ignored; all column visibilities are recomputed from the menu
			// check items.
			UpdateTableVisuality();
		}

		//Just calls to remove the error message
		private void m_objMessageReseTimer_Tick(object sender, EventArgs e)
		{
			laCalcError.Text = string.Empty;
		}

		//Behandelt export Button
		private void btnCalcExport_Click(object sender, EventArgs e)
		{
			// The grid view exposes the bound table as a DataView. Its table is copied so that
			// removing columns for export does not change the table the grid shows.
			DataTable objTable = ((DataView)this.gvCalcResult.DataSource).Table.Copy();
			
			#region Create caption
			// Walks the table's column count and pairs each index with the grid column at that
			// index. It copies the unit captions so exported headers match the grid, and drops
			// columns that are hidden so the export holds only what is visible.
			for (int c = ((DataView)this.gvCalcResult.DataSource).Table.Columns.Count - 1; c >=0 ;c--)
			{
				objTable.Columns[this.gvCalcResult.Columns[c].FieldName].Caption = this.gvCalcResult.Columns[c].Caption;
				if (!this.gvCalcResult.Columns[c].Visible)
				{
					objTable.Columns.Remove(this.gvCalcResult.Columns[c].FieldName);
				}
			}
			#endregion

			// Called with no working component and no extra header rows; only the table is passed.
			ClientControlBase.vExportToExcel((IWorkingComponent)null , objTable, (string[][])null);
		}

		//Behandelt datenübernahme
		private void btnTransfere_Click(object sender, EventArgs e)
		{
			// Acts only when the host is an XtraForm. It closes the form and sets DialogResult to
			// OK; any other host is left as it is.
			XtraForm objForm = m_objHost as XtraForm;
			if (objForm != null)
			{
				objForm.Close();
				objForm.DialogResult = DialogResult.OK;
			}
		}

		//handles changes of properties
		private void propertyGridControl1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			// Refreshes the parameters of the active geometry control only while that control has
			// a geometry.
			if (((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry != null)
			{
				((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).RefreshParameters();
			}
		}
		#endregion
	}
}
