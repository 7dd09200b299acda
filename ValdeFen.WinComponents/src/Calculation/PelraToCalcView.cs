/*
 * Hosts one flow-calculation sub-control per chosen geometry inside a DevExpress user control.
 * Each sub-control is created on first use and cached in m_cobjUCGeo, keyed by its Geometries
 * value. The constructor sets the menu defaults and the hydraulic-calculation mode, and it enables
 * the control only when the PelraTo application component is licensed. Load fills the geometry
 * drop-downs and selects the start profile's geometry. It then reads range and velocity parameters
 * from XML, preferring the root configuration. m_bBlockUCUpdate holds back drop-down handlers
 * while setup runs, and Dispose disposes the cached sub-controls and drops the event subscriptions
 * when the host form closes.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Xml.Linq;
using System.Collections.Generic;
using DevExpress.XtraEditors;

using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Utilities;
using ValdeFen.Utilities.Geometries;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents;
using ValdeFen.WinComponents.BaseMenu;

namespace ValdeFen.WinComponents.Calculation
{
	public partial class PelraToCalcView : DevExpress.XtraEditors.XtraUserControl, IHostControl
	{

		#region Private Member

		bool												m_bForceCalcUpdate	= true;
		string												m_szXLabel	= string.Empty;
		string												m_szYLabel	= string.Empty;

		#endregion

		#region Constructors
		public PelraToCalcView(object objHost, CallComponents nComponent, IStdProfiles objIGeometry, GeoConfig objRootConfig)
		{
			// Result series shown by default: level, velocity, flow rate and area are checked
			// through the chained assignment, and the remaining five series are unchecked below.
			BaseComp.Menu.bciShowNFCalcLevel.Checked			= BaseComp.Menu.bciShowNFCalcVelocity.Checked	=
			BaseComp.Menu.bciShowNFCalcFlowrate.Checked			= BaseComp.Menu.bciShowNFCalcArea.Checked		= true;
			BaseComp.Menu.bciShowNFCalcFroude.Checked			= BaseComp.Menu.bciShowNFCalcHydraulicR.Checked	=
			BaseComp.Menu.bciShowNFCalcPerimeter.Checked		= BaseComp.Menu.bciShowNFCalcWidth.Checked		=
			BaseComp.Menu.bciShowNFCalcReynolds.Checked			= false;

			ConfigFlags															cflags;

			// m_bIsHC is true only for HydraulicCalcMethod and HydraulicCalcQ. AddUC2List passes
			// it to most geometry sub-controls when it creates them, so it must be set before any
			// sub-control exists.
			switch (nComponent)
			{
				default						:	m_bIsHC			= false; break;
				case CallComponents.HydraulicCalcMethod	:
				case CallComponents.HydraulicCalcQ		:	m_bIsHC			= true; break;
			}

			// Designer controls exist only after InitializeComponent, so every control access
			// below must stay after this call.
			InitializeComponent();

			m_objHost															= objHost;
			m_nCallComponent													= nComponent;
			m_objStartProfile													= objIGeometry;
			m_cobjUCGeo															= new Hashtable();
			m_objRootConfig														= objRootConfig;

			DefaultCalcResultTable();

			// The timer's Tick handler is detached and the timer disposed in Dispose. Its interval
			// of 5000 ms is assigned in Load.
			m_objMessageReseTimer												= new System.Windows.Forms.Timer();
			m_objMessageReseTimer.Tick											+= m_objMessageReseTimer_Tick;

			cflags																= GlobalAPI.AppSetting.ApplComponents;

			// The PelraTo bit of the application component flags decides availability. Without it
			// the whole control is disabled and the reference data page is left as designed.
			if (cflags.GetBitValue(Config.ApplComponents.PelraTo.ToString()))
			{
				m_bIsPelraTo													= true;
				tcpRefData.PageEnabled											= true;
			}
			else
			{
				m_bIsPelraTo													= false;
				Enabled															= false;
			}

			// Overwriting is only offered when a root configuration was passed in, since Load
			// reads stored parameters and certificate data from it.
			if (objRootConfig != null)	btnOverwrite.Enabled					= true;
			else						btnOverwrite.Enabled					= false;

			m_cobjCalcParameters												= new HashSet<CalcParaOpenChannel>();

			ddDate.EditValue													= DateTime.Now;
			ddECDate.EditValue													= DateTime.Now;

			// The eight text edits for certificate details are all cleared to an empty string
			// through one chained assignment.
			TextEdit											tx1, tx2, tx3, tx4, tx5, tx6, tx7, tx8;
			string														tmp;

			tmp																	= string.Empty;	

			tx1																	= edtProject;
			tx2																	= edtConstruction;
			tx3																	= edtMeasurementPoint;
			tx4																	= edtFirstname;
			tx5																	= edtLastname;
			tx6																	= edtStreet;
			tx7																	= edtCity;
			tx8																	= edtEditor;

			tx1.EditValue														= tx2.EditValue		=
			tx3.EditValue														= tx4.EditValue		=
			tx5.EditValue														= tx6.EditValue		=
			tx7.EditValue														= tx8.EditValue		= tmp;

			// Removed again in Dispose. An event subscription left in place keeps this control
			// referenced by the publisher after the form is gone.
			GlobalAPI.Event_PelraToCalcColumnChanged							+= GlobalAPI_Event_PelraToCalcColumnChanged;

			UnitInitialization();

			XtraForm															objHostForm;

			objHostForm															= m_objHost as XtraForm;

			// Only an XtraForm host gets this hook. For any other host, Dispose runs only if it is
			// called directly.
			if (objHostForm != null) objHostForm.FormClosed						+= objHostForm_FormClosed;

		}

		/// <summary>
		/// Closing the host form is the normal trigger for the cleanup in Dispose.
		/// </summary>
		private void objHostForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Dispose();
		}

		/// <summary>
		/// Disposes every cached geometry sub-control, then detaches the global event and the timer
		/// and unhooks the host form. Each cached control is cast to its concrete type by its key,
		/// and a key with no case here is skipped.
		/// </summary>
		public void Dispose()
		{
			if (m_cobjUCGeo != null && m_cobjUCGeo.Count > 0)
			{
				Geometries												geo;
				
				foreach (var item in m_cobjUCGeo.Keys)
				{
					// The Hashtable keys are boxed enum values, so the key's name is parsed back
					// into Geometries to choose the cast.
					geo													= (Geometries) Enum.Parse(typeof(Geometries), item.ToString());

					switch (geo)
					{
						case Geometries.DischargeSlash					:	((UC_DischargeSlash_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.Pipe							:	((UC_Pipe_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.PartlyPipe						:	((UC_PartlyPipe_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.PartlyRectChannel				:	((UC_PartlyRectChannel_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.RectChannel						:	((UC_RectChannel_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.RectWeirNoContraction			:	((UC_RectWeir_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.RectWeirWasteContraction		:	((UC_RectWeir_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.trapezchannel					:	((UC_TrapezChannel_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.TrapezRectChannel				:	((UC_TrapezRectChannel_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.UChannel						:	((UC_UProfile_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.VenturiDIN						:	((UC_VenturiDIN_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.VenturiKhafagi					:	((UC_VenturiKhafagi_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.VWeirOrifice					:	((UC_VWeir_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.ATV2_2							:	((UC_Egg2R_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.ATV3_1							:	((UC_Egg3R_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.TrapezWeir						:	((UC_TrapezWeir_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.FreeProfile						:	((UC_FreeProfile_NF) m_cobjUCGeo[geo]).Dispose(); break;
						case Geometries.InshoreWaters					:	((UC_InshoreWaters_NF) m_cobjUCGeo[geo]).Dispose(); break;
					}
				}
			}

			// Detaching must mirror the constructor's subscriptions one for one, or the publishers
			// keep this instance alive.
			GlobalAPI.Event_PelraToCalcColumnChanged						-= GlobalAPI_Event_PelraToCalcColumnChanged;
			m_objMessageReseTimer.Tick										-= m_objMessageReseTimer_Tick;
			m_objMessageReseTimer.Dispose();

			XtraForm													objHostForm;

			objHostForm													= m_objHost as XtraForm;

			if (objHostForm != null) objHostForm.FormClosed				-= objHostForm_FormClosed;

		}
		#endregion

		#region Event Handling

		/// <summary>
		/// Sets up drop-downs, start values and labels. m_bBlockUCUpdate is true while the items
		/// are filled, so setting SelectedIndex here does not make the weir handler build
		/// sub-controls too early.
		/// </summary>
		private void PelraToCalcView_Load(object sender, System.EventArgs e)
		{
			m_bBlockUCUpdate							= true;
			// Default level range when no profile is given: start 0, stop 1, step 0.01, in base
			// units.
			UC_StartLevel.BaseValue						= 0d;
			UC_StopLevel.BaseValue						= 1d;
			UC_Increment.BaseValue						= 0.01d;

			// Item order in each drop-down must match the SelectedIndex values that SelectGeometry
			// uses. For example, TrapezRectChannel is the fourth open-channel item, index 3.
			ddGeoOpenChannel.Properties.Items.Clear();
			ddGeoOpenChannel.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.RectChannel, "ddNFRectChannel"));
			ddGeoOpenChannel.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.UChannel, "ddNFUProfile"));
			ddGeoOpenChannel.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.trapezchannel, "ddNFTrapezChannel"));
			ddGeoOpenChannel.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.TrapezRectChannel, "ddNFTrapezRectChannel"));
			ddGeoOpenChannel.SelectedIndex				= 0;

			ddGeoVenturi.Properties.Items.Clear();
			ddGeoVenturi.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.VenturiDIN, "ddNFVenturiDIN"));
			ddGeoVenturi.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.VenturiKhafagi, "ddNFVenturiKhafagi"));
			ddGeoVenturi.SelectedIndex					= 0;

			ddGeoEgg.Properties.Items.Clear(); 
			ddGeoEgg.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.ATV3_1, "laEgg3R"));
			ddGeoEgg.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.ATV2_2, "laEgg2R"));
			ddGeoEgg.SelectedIndex						= 0;

			ddGeoFreeProfile.Properties.Items.Clear();
			ddGeoFreeProfile.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.FreeProfile, "ddFreeProfileHBHA"));
			ddGeoFreeProfile.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.FreeProfileQ, "ddFreeProfileHQ"));
			ddGeoFreeProfile.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.InshoreWaters, "ddInshoreWaters"));
			ddGeoFreeProfile.SelectedIndex				= 0;

			// The weir list gets no SelectedIndex while blocked. Its index is set only after
			// unblocking, so LoadUCWeirs runs once with updates enabled.
			ddGeoWeir.Properties.Items.Clear();
			ddGeoWeir.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.RectWeirNoContraction, "ddNFRectWeirSharpEdge"));
			ddGeoWeir.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.RectWeirWasteContraction, "ddNFRectWeirWaste"));
			ddGeoWeir.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.VWeirOrifice, "ddNFVWeir"));
			ddGeoWeir.Properties.Items.Add(new WinComponentsDropDownItem(Geometries.TrapezWeir, "ddTrapezWeir"));

			// With a start profile, its geometry is selected and initialized from the profile's
			// XML, and the range parameters are read afterwards.
			if (m_objStartProfile != null)
			{
				XElement												xpath;

				xpath													= m_objStartProfile.GetCurrentXMLConfig();
				
				// Updates are unblocked first so that the index changes below actually create and
				// load the matching sub-control.
				m_bBlockUCUpdate										= false;

				// we have to select a weir, otherwise no variable are set
				ddGeoWeir.SelectedIndex									= 0;
				// Only switches the tab page and drop-down index. It returns false for geometries
				// it does not map, and that result is ignored here.
				SelectGeometry(m_objStartProfile.GeometryType);

				G_ATVProfile_NF											atv;

				atv														= m_objStartProfile as G_ATVProfile_NF;

				// For an ATV start profile the geometry type is ATVProfile, while the active
				// sub-control is an egg profile, so atv != null admits that case. The
				// sub-control's geometry is then initialized from the profile XML and its
				// parameters refreshed.
				if (m_nActiveGeometry == m_objStartProfile.GeometryType || atv != null)
				{
					((IClientControl) m_cobjUCGeo[m_nActiveGeometry]).Geometry.Initialize(m_objStartProfile.GetCurrentXMLConfig());
					((IClientControl) m_cobjUCGeo[m_nActiveGeometry]).RefreshParameters();
				}

				XElement												copyPath;

				copyPath												= xpath;

				#region find parameter
				// Root configuration XML, when present, overrides the start profile's XML as the
				// source of HMin, HMax, Increment, Velocity and UseVelocity.
				if (m_objRootConfig != null && m_objRootConfig.XMLConfiguration != null) copyPath = m_objRootConfig.XMLConfiguration;

				UC_StartLevel.BaseValue									= Config.GetDoubleXMLProperty(copyPath, "HMin");
				UC_StopLevel.BaseValue									= Config.GetDoubleXMLProperty(copyPath, "HMax");
				UC_Increment.BaseValue									= Config.GetDoubleXMLProperty(copyPath, "Increment");

				// A step of zero or less is replaced with 0.01, the same value used when no
				// profile is given.
				if (UC_Increment.BaseValue <= 0.0d) UC_Increment.BaseValue = 0.01d;

				UC_Velocity.BaseValue									= Config.GetDoubleXMLProperty(copyPath, "Velocity");
				cbUseVelocity.Checked									= Config.GetBoolXMLProperty(copyPath, "UseVelocity");
				#endregion

				//now initialize certificate values
				if (m_objRootConfig				!= null	&&
					m_objRootConfig.XMLCertification != null)
				{
					// Certificate fields are filled only from the root configuration, and the
					// fourth page, index 3, of tcPelraToPages is then shown.
					SetCertificateByXML(m_objRootConfig.XMLCertification);

					tcPelraToPages.SelectedTabPageIndex				= 3;
				}
			}
			else
			{
				// Without a start profile, the first weir, RectWeirNoContraction, becomes the
				// initial geometry.
				m_bBlockUCUpdate										= false;
				// we have to select a weir, otherwise no variable are set
				ddGeoWeir.SelectedIndex									= 0;
			}

			#region Labels initialize
			la_ScalarInput.Text											= ResPropLabels.baLevel;
			la_ScalarResult.Text										= ResPropLabels.baFlowRate;
			la_ScalarVInput.Text										= ResPropLabels.baVelocity;
			la_IncrementLevel.Text										= ResPropLabels.baHIncrement;
			la_CalcDecline.Text											= ResPropLabels.baDecline;
			la_CalcLevel.Text											= ResPropLabels.baLevel;
			la_CalcQ.Text												= ResPropLabels.baFlowRate;
			la_CalcRoughness.Text										= ResPropLabels.baAbsRoughness;
			la_CalcV.Text												= ResPropLabels.baVelocity;
			la_CalcHMax.Text											= ResPropLabels.baHMax;
			la_CalcIncrement.Text										= ResPropLabels.baHIncrement;
			la_CalcViscosity.Text										= ResPropLabels.baViscosity;

			la_StartLevel.Text											= ResWinComponents.laStartLevel;
			la_StopLevel.Text											= ResWinComponents.laStopLevel;
			// This assignment overwrites the text given to la_IncrementLevel a few lines above.
			la_IncrementLevel.Text										= ResWinComponents.laIncrement;

			la_CalcMethod.Text											= ResWinComponents.laFlowCalcMethod;

			// The calculation-method radio group is expected to hold at least two items, since
			// indexes 0 and 1 are written directly.
			rbgCalculationMethod.Properties.Items[0].Description		= ResWinComponents.laFlowCalcMethodCE;
			rbgCalculationMethod.Properties.Items[1].Description		= ResWinComponents.laFlowCalcMethodMS;

			// A fresh empty CurrentConfigurations element replaces any earlier one on each Load.
			if (m_xConfiguredGeometries != null) m_xConfiguredGeometries = null;

			m_xConfiguredGeometries										= new XElement("CurrentConfigurations");

			// 5000 ms, so the timer ticks five seconds after it is started.
			m_objMessageReseTimer.Interval								= 5000;

			// Certificate-page labels reuse the texts of the matching data-entry labels, so both
			// pages show the same wording.
			la_ECDate.Text												= laMPName.Text;
			la_ECProject.Text											= laProject.Text;
			la_ECContruction.Text										= laConstruction.Text;
			la_ECMeasurementPoint.Text									= laMeasurementPoint.Text;
			la_ECContact.Text											= labelControl3.Text;
			la_ECLastname.Text											= laLastname.Text;
			la_ECFirstname.Text											= laFirstname.Text;
			la_ECStreet.Text											= laStreet.Text;
			la_ECCity.Text												= laCity.Text;
			la_ECEditor.Text											= laEditor.Text;
			la_ECQmax.Text												= ResWinComponents.laQMax;
			la_ECTrafficErrorThreshold.Text								= ResWinComponents.laTrafficErrorNU;
			la_ECGuarantyErrorThreshold.Text							= ResWinComponents.laGuarantyErrorNU;
			#endregion

			// Threshold inputs, their check boxes and the graphic refresh button start disabled,
			// and only the calibration-state choice is enabled.
			rbgECCalibrationState.Enabled								= true;
			la_ECGuarantyErrorThreshold.Enabled							= false;
			la_ECTrafficErrorThreshold.Enabled							= false;
			UC_ECTrafficET.Enabled										= false;
			UC_ECGuarantyET.Enabled										= false;
			cbECGuarantyET.Enabled										= false;
			cbECTrafficET.Enabled										= false;
			btnECRefreshGraphic.Enabled									= false;
		}

		/// <summary>
		/// Enables geometry tab pages by the calling component. HydraulicCalcMethod disables pages
		/// 0 (weirs), 4 (Venturi), 5 (discharge slash) and 7, and any other component value leaves
		/// the pages as they are.
		/// </summary>
		private void ActivateControls()
		{
			switch (m_nCallComponent)
			{
				case CallComponents.BaseMenu						:	tcGeometry.TabPages[0].PageEnabled = true;
																		tcGeometry.TabPages[1].PageEnabled = true;
																		tcGeometry.TabPages[2].PageEnabled = true;
																		tcGeometry.TabPages[3].PageEnabled = true;
																		tcGeometry.TabPages[4].PageEnabled = true;
																		tcGeometry.TabPages[5].PageEnabled = true;
																		tcGeometry.TabPages[6].PageEnabled = true;
																		tcGeometry.TabPages[7].PageEnabled = true;
																		break;
				case CallComponents.HydraulicCalcMethod				:	tcGeometry.TabPages[0].PageEnabled = false;
																		tcGeometry.TabPages[1].PageEnabled = true;
																		tcGeometry.TabPages[2].PageEnabled = true;
																		tcGeometry.TabPages[3].PageEnabled = true;
																		tcGeometry.TabPages[4].PageEnabled = false;
																		tcGeometry.TabPages[5].PageEnabled = false;
																		tcGeometry.TabPages[6].PageEnabled = true;
																		tcGeometry.TabPages[7].PageEnabled = false;
																		break;
				case CallComponents.HydraulicCalcQ					:	tcGeometry.TabPages[0].PageEnabled = true;
																		tcGeometry.TabPages[1].PageEnabled = true;
																		tcGeometry.TabPages[2].PageEnabled = true;
																		tcGeometry.TabPages[3].PageEnabled = true;
																		tcGeometry.TabPages[4].PageEnabled = true;
																		tcGeometry.TabPages[5].PageEnabled = true;
																		tcGeometry.TabPages[6].PageEnabled = true;
																		tcGeometry.TabPages[7].PageEnabled = true;
																		break;
			}
		}

		/// <summary>
		/// Maps a geometry to its tab page and, where the page has a drop-down, to the item index
		/// set up in Load. Page 0 is weirs, 1 open channels, 2 pipe, 3 egg profiles, 4 Venturi, 5
		/// discharge slash and 6 free profiles. It returns true when the geometry is handled.
		/// </summary>
		private bool SelectGeometry(Geometries nGeo)
		{
			G_ATVProfile_NF					atv;

			switch(nGeo)
			{
				case Geometries.DischargeSlash			:	tcGeometry.SelectedTabPageIndex = 5; return true;

				case Geometries.ATV2_2					: 	tcGeometry.SelectedTabPageIndex = 3; ddGeoEgg.SelectedIndex = 1; return true;
				case Geometries.ATV3_1					: 	tcGeometry.SelectedTabPageIndex = 3; ddGeoEgg.SelectedIndex = 0; return true;
				
				case Geometries.FreeProfile				:	tcGeometry.SelectedTabPageIndex = 6; ddGeoFreeProfile.SelectedIndex = 0; return true;
				case Geometries.FreeProfileQ			:	tcGeometry.SelectedTabPageIndex = 6; ddGeoFreeProfile.SelectedIndex = 1; return true;
				case Geometries.InshoreWaters			:	tcGeometry.SelectedTabPageIndex = 6; ddGeoFreeProfile.SelectedIndex = 2; return true;

				case Geometries.Pipe					:	tcGeometry.SelectedTabPageIndex = 2; return true;

				case Geometries.RectChannel				:	tcGeometry.SelectedTabPageIndex = 1; ddGeoOpenChannel.SelectedIndex = 0; return true;
				
				case Geometries.RectWeirNoContraction	:	tcGeometry.SelectedTabPageIndex = 0; ddGeoWeir.SelectedIndex = 0; return true;
				case Geometries.RectWeirWasteContraction:	tcGeometry.SelectedTabPageIndex = 0; ddGeoWeir.SelectedIndex = 1; return true;

				case Geometries.trapezchannel			:
				// Both trapezoid variants share the open-channel page: trapezchannel selects index
				// 2 and TrapezRectChannel selects index 3.
				case Geometries.TrapezRectChannel		:	tcGeometry.SelectedTabPageIndex = 1; if (nGeo == Geometries.trapezchannel) ddGeoOpenChannel.SelectedIndex = 2;	else ddGeoOpenChannel.SelectedIndex = 3; return true;
				
				case Geometries.TrapezWeir				:	tcGeometry.SelectedTabPageIndex = 0; ddGeoWeir.SelectedIndex = 3; return true;

				case Geometries.UChannel				:	tcGeometry.SelectedTabPageIndex = 1; ddGeoOpenChannel.SelectedIndex = 1; return true;

				case Geometries.VenturiDIN				:	tcGeometry.SelectedTabPageIndex = 4; ddGeoVenturi.SelectedIndex = 0; return true;
				case Geometries.VenturiKhafagi			:	tcGeometry.SelectedTabPageIndex = 4; ddGeoVenturi.SelectedIndex = 1; return true;
				case Geometries.VWeirOrifice			:	tcGeometry.SelectedTabPageIndex = 0; ddGeoWeir.SelectedIndex = 2; return true;

				// An ATV profile is resolved through the start profile's ATVType. Decline maps
				// like ATV2_2 to index 1, and K800 maps like ATV3_1 to index 0.
				case Geometries.ATVProfile				:	atv	= m_objStartProfile as G_ATVProfile_NF;

															if (atv == null) return false;

															switch(atv.ATVType)
															{
																case ATVTableTypes.Decline	:
																case ATVTableTypes.ATV2_2	: 	tcGeometry.SelectedTabPageIndex = 3; ddGeoEgg.SelectedIndex = 1; break;
																case ATVTableTypes.K800		:
																case ATVTableTypes.ATV3_1	: 	tcGeometry.SelectedTabPageIndex = 3; ddGeoEgg.SelectedIndex = 0; break;
																// ATVArray selects nothing but still returns true.
																// Only a start profile that is not a G_ATVProfile_NF
																// returns false.
																case ATVTableTypes.ATVArray	:	break;
															}
															return true;
				// Geometries without a tab mapping, such as PartlyPipe or PartlyRectChannel,
				// return false and leave the selection unchanged.
				default	: return false;
			}
		}

		/// <summary>
		/// Closing the host form also raises FormClosed, which runs Dispose.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			XtraForm							objHostForm;

			objHostForm							= m_objHost as XtraForm;

			if (objHostForm != null) objHostForm.Close();

		}

		#endregion

		/// <summary>
		/// Returns the cached sub-control for a geometry, creating it on first request, and makes
		/// that geometry active. The visibility mode is reapplied on every call, so a cached
		/// control follows the current velocity check box. An unlisted geometry returns null.
		/// </summary>
		private object AddUC2List(Geometries nGeometrie)
		{
			if (!m_cobjUCGeo.ContainsKey((nGeometrie)))
			{
				m_nActiveGeometry				= nGeometrie;

				switch(nGeometrie)
				{
					// Most sub-controls receive m_bIsHC, but the two partly-filled geometries are
					// constructed with only the host reference.
					case Geometries.DischargeSlash			:	m_cobjUCGeo.Add(nGeometrie, new UC_DischargeSlash_NF(this, m_bIsHC)); break;
					case Geometries.Pipe					:	m_cobjUCGeo.Add(nGeometrie, new UC_Pipe_NF(this, m_bIsHC)); break;
					case Geometries.PartlyPipe				:	m_cobjUCGeo.Add(nGeometrie, new UC_PartlyPipe_NF(this)); break;
					case Geometries.PartlyRectChannel		:	m_cobjUCGeo.Add(nGeometrie, new UC_PartlyRectChannel_NF(this)); break;
					case Geometries.RectChannel				:	m_cobjUCGeo.Add(nGeometrie, new UC_RectChannel_NF(this, m_bIsHC)); break;
					// Both rectangular weirs use UC_RectWeir_NF; the boolean selects the
					// waste-contraction variant, false here and true for RectWeirWasteContraction.
					case Geometries.RectWeirNoContraction	:	m_cobjUCGeo.Add(nGeometrie, new UC_RectWeir_NF(this, false, m_bIsHC)); break;
					case Geometries.RectWeirWasteContraction:	m_cobjUCGeo.Add(nGeometrie, new UC_RectWeir_NF(this, true, m_bIsHC)); break;
					case Geometries.trapezchannel			:	m_cobjUCGeo.Add(nGeometrie, new UC_TrapezChannel_NF(this, m_bIsHC)); break;
					case Geometries.TrapezRectChannel		:	m_cobjUCGeo.Add(nGeometrie, new UC_TrapezRectChannel_NF(this, m_bIsHC)); break;
					case Geometries.UChannel				:	m_cobjUCGeo.Add(nGeometrie, new UC_UProfile_NF(this, m_bIsHC)); break;
					case Geometries.VenturiDIN				:	m_cobjUCGeo.Add(nGeometrie, new UC_VenturiDIN_NF(this, m_bIsHC)); break;
					case Geometries.VenturiKhafagi			:	m_cobjUCGeo.Add(nGeometrie, new UC_VenturiKhafagi_NF(this, m_bIsHC)); break;
					case Geometries.VWeirOrifice			:	m_cobjUCGeo.Add(nGeometrie, new UC_VWeir_NF(this, m_bIsHC)); break;

					case Geometries.ATV2_2					:	m_cobjUCGeo.Add(nGeometrie, new UC_Egg2R_NF(this, m_bIsHC)); break;
					case Geometries.ATV3_1					:	m_cobjUCGeo.Add(nGeometrie, new UC_Egg3R_NF(this, m_bIsHC)); break;
					case Geometries.TrapezWeir				:	m_cobjUCGeo.Add(nGeometrie, new UC_TrapezWeir_NF(this, m_bIsHC)); break;
					case Geometries.FreeProfile				:	m_cobjUCGeo.Add(nGeometrie, new UC_FreeProfile_NF(this, m_bIsHC)); break;
					case Geometries.FreeProfileQ			:	m_cobjUCGeo.Add(nGeometrie, new UC_FreeProfileQ_NF(this, m_bIsHC)); break;
					case Geometries.InshoreWaters			:	m_cobjUCGeo.Add(nGeometrie, new UC_InshoreWaters_NF(this, m_bIsHC)); break;

					default									:	return null;
				}
			}
			m_nActiveGeometry									= nGeometrie;

			// With velocity in use the sub-control shows the AVCalc inputs, otherwise the QCalc
			// inputs.
			if (cbUseVelocity.Checked)		((IClientControl) m_cobjUCGeo[m_nActiveGeometry]).UpdateVisibilityStatus(CalculationMode.AVCalc);
			else							((IClientControl) m_cobjUCGeo[m_nActiveGeometry]).UpdateVisibilityStatus(CalculationMode.QCalc);

			UpdateScalarQValue();

			return m_cobjUCGeo[nGeometrie];
		}

		/// <summary>
		/// Ignored while m_bBlockUCUpdate is set during Load. Otherwise the weir sub-control is
		/// loaded before the host is told the parameters changed, so the notification sees the new
		/// weir.
		/// </summary>
		private void ddGeoWeir_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!m_bBlockUCUpdate)
			{
				LoadUCWeirs();
				
				((IHostControl) this).OnParameterChanged();
			}
		}
	}
}
