/*
 * Edits one row of a non-form free profile or inshore waters geometry. In one mode it shows
 * unit-aware fields for height, left width, right width and area; in the other it shows horizontal
 * distance and depth. A constructor sets the labels and which fields are enabled or visible, then
 * UnitInitialization binds each field to a metre or square-metre unit and hooks change handlers
 * that copy entered values into the m_f fields. On OK the values are read straight from the unit
 * controls and passed to the host's AddDataTuple, chosen by the host geometry type, and the parent
 * form is closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.Units;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Input control for a single data tuple of a free profile or inshore waters geometry.
	/// </summary>
	public class FreeProfileTuple : DevExpress.XtraEditors.XtraUserControl
	{
		#region Members
		/// <summary>
		/// Mirrors of the unit controls' base values, kept in step by the EditValueChanged
		/// handlers; a failed read stores NaN. btnOK reads the controls directly, not these fields.
		/// </summary>
		private double m_fHeight;
		private double m_fLeftWidth;
		private double m_fRightWidth;
		private double m_fArea;

		/// <summary>
		/// The owner that receives the finished tuple; its runtime type must match m_nHostType,
		/// because btnOK casts it by that value.
		/// </summary>
		private object m_objHost;
		Geometries m_nHostType;

		/// <summary>
		/// Unit descriptors for the four fields: the first three use the unit shown as "m" in the
		/// length category, and area uses "m²".
		/// </summary>
		private NUnit m_objHeight;
		private NUnit m_objLeftWidth;
		private NUnit m_objRightWidth;
		private NUnit m_objArea;


		#endregion

		#region UI Elements
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl laArea;
		private DevExpress.XtraEditors.LabelControl laRightWidth;
		private DevExpress.XtraEditors.LabelControl laLeftWidth;
		private DevExpress.XtraEditors.LabelControl laHeight;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private UC_NUnit UC_Height;
		private UC_NUnit UC_LeftWidth;
		private UC_NUnit UC_RightWidth;
		private UC_NUnit UC_Area;
		#endregion



		#region Constructor
        /// <summary>
        /// nConfig picks the input mode, and the four values seed the fields, where NaN means no
        /// value yet. The height field stays enabled in every mode.
        /// </summary>
        public FreeProfileTuple(object objHost, Geometries nHostType, 
            short nConfig, double fHeight, double fLeftB, double fRightB, double fArea)
		{
			this.InitializeComponent();

			m_nHostType = nHostType;

			m_objHost = objHost;

			this.laHeight.Text = ResWinComponents.cnHeightNU;
			this.laRightWidth.Text = ResWinComponents.cnRightWidthNU;
			this.laArea.Text = ResWinComponents.cnAreaNU;
			// Any other nConfig leaves every field enabled, with the left-width label as loaded
			// from the designer resources.
			switch(nConfig)
			{
				// Only height and one width are entered; right width and area are greyed out.
				case 0: //Right bank is station number
                    this.laLeftWidth.Text = ResWinComponents.cnWidthNU;
                    this.laHeight.Text = ResWinComponents.cnHeightNU;
					this.laLeftWidth.Enabled = this.UC_LeftWidth.Enabled = true;
					this.laRightWidth.Enabled = UC_RightWidth.Enabled = false;
					this.laArea.Enabled = UC_Area.Enabled = false;
					break;
				// Both widths are entered and area stays disabled.
				case 1: //Right bank is width
					this.laLeftWidth.Text = ResWinComponents.cnLeftWidthNU;
					this.laLeftWidth.Enabled = this.UC_LeftWidth.Enabled = true;
					this.laRightWidth.Enabled = this.UC_RightWidth.Enabled = true;
					this.laArea.Enabled = UC_Area.Enabled = false;
					break;
				// Only height and area are editable.
				case 2: //enter area
					this.laLeftWidth.Enabled = this.UC_LeftWidth.Enabled = false;
					this.laRightWidth.Enabled = this.UC_RightWidth.Enabled = false;
					this.laArea.Enabled = UC_Area.Enabled = true;
					break;
				default:
					break;
			}

			// Must run after InitializeComponent and before the values below are set, because it
			// binds the units and resets each control to 0.
			UnitInitialization();

			// A NaN argument becomes 0 in both the field and the control, so for example fArea =
			// NaN shows 0 m² instead of an empty entry.
			if(!double.IsNaN(fHeight))
			{
				m_fHeight = fHeight;
				UC_Height.BaseValue = fHeight;
			}
			else
			{
				m_fHeight = 0;
				UC_Height.BaseValue = 0;
			}
			if(!double.IsNaN(fLeftB))
			{
				m_fLeftWidth = fLeftB;
				UC_LeftWidth.BaseValue = fLeftB;
			}
			else
			{
				m_fLeftWidth = 0;
				UC_LeftWidth.BaseValue = 0;
			}
			if(!double.IsNaN(fRightB))
			{
				m_fRightWidth = fRightB;
				UC_RightWidth.BaseValue = fRightB;
			}
			else
			{
				m_fRightWidth = 0;
				UC_RightWidth.BaseValue = 0;
			}
			if(!double.IsNaN(fArea))
			{
				m_fArea = fArea;
				UC_Area.BaseValue = fArea;
			}
			else
			{
				m_fArea = 0;
				UC_Area.BaseValue = 0;
			}
		}

        /// <summary>
        /// Distance/depth mode for inshore waters: the height slot holds the horizontal distance
        /// and the left-width slot holds the depth, while right width and area are hidden.
        /// </summary>
        public FreeProfileTuple(object objHost, Geometries nHostType, double fDistance, double fHeight)
        {
            this.InitializeComponent();

            m_nHostType = nHostType;

            m_objHost = objHost;
            this.laRightWidth.Visible = UC_RightWidth.Visible = false;
            this.laArea.Visible = UC_Area.Visible = false;

            this.laHeight.Text = ResWinComponents.cnHDistance;
            this.laLeftWidth.Text = ResWinComponents.cnDepth;

            UnitInitialization();

            // NaN distance or depth is shown as 0, as in the other constructor.
            if (!double.IsNaN(fDistance))
            {
                m_fHeight = fDistance;
                UC_Height.BaseValue = fDistance;
            }
            else
            {
                m_fHeight = 0;
                UC_Height.BaseValue = 0;
            }
            if (!double.IsNaN(fHeight))
            {
                m_fLeftWidth = fHeight;
                UC_LeftWidth.BaseValue = fHeight;
            }
            else
            {
                m_fLeftWidth = 0;
                UC_LeftWidth.BaseValue = 0;
            }
        }


		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required designer method - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreeProfileTuple));
			this.laHeight = new DevExpress.XtraEditors.LabelControl();
			this.laLeftWidth = new DevExpress.XtraEditors.LabelControl();
			this.laRightWidth = new DevExpress.XtraEditors.LabelControl();
			this.laArea = new DevExpress.XtraEditors.LabelControl();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.UC_Area = new UC_NUnit();
			this.UC_RightWidth = new UC_NUnit();
			this.UC_LeftWidth = new UC_NUnit();
			this.UC_Height = new UC_NUnit();
			this.SuspendLayout();
			// 
			// laHeight
			// 
			this.laHeight.AllowHtmlString = true;
			resources.ApplyResources(this.laHeight, "laHeight");
			this.laHeight.Name = "laHeight";
			// 
			// laLeftWidth
			// 
			this.laLeftWidth.AllowHtmlString = true;
			resources.ApplyResources(this.laLeftWidth, "laLeftWidth");
			this.laLeftWidth.Name = "laLeftWidth";
			// 
			// laRightWidth
			// 
			this.laRightWidth.AllowHtmlString = true;
			resources.ApplyResources(this.laRightWidth, "laRightWidth");
			this.laRightWidth.Name = "laRightWidth";
			// 
			// laArea
			// 
			this.laArea.AllowHtmlString = true;
			resources.ApplyResources(this.laArea, "laArea");
			this.laArea.Name = "laArea";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// UC_Area
			// 
			this.UC_Area.BaseValue = double.NaN;
			this.UC_Area.DisplayValue = double.NaN;
			this.UC_Area.IsEnableEditField = true;
			this.UC_Area.IsEnableUnitField = true;
			resources.ApplyResources(this.UC_Area, "UC_Area");
			this.UC_Area.Max = 1.7976931348623157E+308;
			this.UC_Area.Min = -1.7976931348623157E+308;
			this.UC_Area.Name = "UC_Area";
			this.UC_Area.Unit = null;
			// 
			// UC_RightWidth
			// 
			this.UC_RightWidth.BaseValue = double.NaN;
			this.UC_RightWidth.DisplayValue = double.NaN;
			this.UC_RightWidth.IsEnableEditField = true;
			this.UC_RightWidth.IsEnableUnitField = true;
			resources.ApplyResources(this.UC_RightWidth, "UC_RightWidth");
			this.UC_RightWidth.Max = 1.7976931348623157E+308;
			this.UC_RightWidth.Min = -1.7976931348623157E+308;
			this.UC_RightWidth.Name = "UC_RightWidth";
			this.UC_RightWidth.Unit = null;
			// 
			// UC_LeftWidth
			// 
			this.UC_LeftWidth.BaseValue = double.NaN;
			this.UC_LeftWidth.DisplayValue = double.NaN;
			this.UC_LeftWidth.IsEnableEditField = true;
			this.UC_LeftWidth.IsEnableUnitField = true;
			resources.ApplyResources(this.UC_LeftWidth, "UC_LeftWidth");
			this.UC_LeftWidth.Max = 1.7976931348623157E+308;
			this.UC_LeftWidth.Min = -1.7976931348623157E+308;
			this.UC_LeftWidth.Name = "UC_LeftWidth";
			this.UC_LeftWidth.Unit = null;
			// 
			// UC_Height
			// 
			this.UC_Height.BaseValue = double.NaN;
			this.UC_Height.DisplayValue = double.NaN;
			this.UC_Height.IsEnableEditField = true;
			this.UC_Height.IsEnableUnitField = true;
			resources.ApplyResources(this.UC_Height, "UC_Height");
			this.UC_Height.Max = 1.7976931348623157E+308;
			this.UC_Height.Min = -1.7976931348623157E+308;
			this.UC_Height.Name = "UC_Height";
			this.UC_Height.Unit = null;
			// 
			// FreeProfileTuple
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.UC_Area);
			this.Controls.Add(this.UC_RightWidth);
			this.Controls.Add(this.UC_LeftWidth);
			this.Controls.Add(this.UC_Height);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.laArea);
			this.Controls.Add(this.laRightWidth);
			this.Controls.Add(this.laLeftWidth);
			this.Controls.Add(this.laHeight);
			this.Name = "FreeProfileTuple";
			this.ResumeLayout(false);
		}
		#endregion

		#region Public methods

		public void m_Dispose()
		{
		}
		#endregion

		#region events & Delegates


		#region Exception handling
		/// <summary>
		/// Replaces the editor's default invalid-value text with the localized message for a bad
		/// number format.
		/// </summary>
		protected void edt_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) 
		{	
			e.ErrorText = ResMessages.erInvalidNumberFormat;
		}
		#endregion

		#region Edit - Events
		/// <summary>
		/// Raised by the height control; if reading BaseValue throws, the field is set to NaN
		/// instead of letting the exception escape the UI event.
		/// </summary>
		private void edtHeight_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
                m_fHeight = UC_Height.BaseValue;
			}
			catch(Exception)
			{
				m_fHeight = double.NaN;
			}
		}


		/// <summary>
		/// Same pattern as the height handler, for the left width (or depth) field.
		/// </summary>
		private void edtLeftWidth_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
                m_fLeftWidth = UC_LeftWidth.BaseValue;
			}
			catch(Exception)
			{
				m_fLeftWidth = double.NaN;
			}		
		}
		private void edtRightWidth_EditValueChanged(object sender, EventArgs e)
		{
            try
            {
                m_fRightWidth = UC_RightWidth.BaseValue;
            }
            catch (Exception)
            {
                m_fRightWidth = double.NaN;
            }		
		}

		private void edtArea_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
                m_fArea = UC_Area.BaseValue;
			}
			catch(Exception)
			{
				m_fArea = double.NaN;
			}		
		}
		#endregion

		#region Buttons
		private void btnOK_Click(object sender, EventArgs e)
		{	
			// FreeProfile_NonForm receives all four values and InshoreWaters_NonForm only height
			// and left width, which in the second constructor are distance and depth. Any other
			// type adds nothing but still closes the form.
			switch(m_nHostType)
			{
				case Geometries.FreeProfile_NonForm:
					((UC_FreeProfile_NF)m_objHost).AddDataTuple(UC_Height.BaseValue, UC_LeftWidth.BaseValue, UC_RightWidth.BaseValue, UC_Area.BaseValue);
					break;
				case Geometries.InshoreWaters_NonForm:
					((UC_InshoreWaters_NF)m_objHost).AddDataTuple(UC_Height.BaseValue, UC_LeftWidth.BaseValue);
					break;
				default:
					break;
			}	
			((Form)this.Parent).Close();			
		}

		/// <summary>
		/// Closes without handing anything to the host; m_Dispose currently has an empty body.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.m_Dispose();
			((Form)this.Parent).Close();
		}


		#endregion
		#endregion

		#region Private methods

		/// <summary>
		/// For each field it builds an NUnit from the current configuration of the named
		/// application unit, sets its category, initializes the control, zeroes it and subscribes
		/// the change handler. Because the handler is attached after the zeroing, that zero reaches
		/// the m_f fields only through the constructors.
		/// </summary>
		private void UnitInitialization()
		{
			//Height
			m_objHeight = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
			// The category is set from the UnitCategories enum name, length here and Area for the
			// area field.
			m_objHeight.Category = UnitCategories.length.ToString();
			UC_Height.Initialize(m_objHeight);
            UC_Height.BaseValue = 0;
			UC_Height.EventEditValueChanged += new Delegate_EditValueChanged(edtHeight_EditValueChanged);

			//Left Width
			m_objLeftWidth = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
			m_objLeftWidth.Category = UnitCategories.length.ToString();
			UC_LeftWidth.Initialize(m_objLeftWidth);
            UC_LeftWidth.BaseValue = 0;
			UC_LeftWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtLeftWidth_EditValueChanged);

			//Right Width
			m_objRightWidth = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
			m_objRightWidth.Category = UnitCategories.length.ToString();
			UC_RightWidth.Initialize(m_objRightWidth);
            UC_RightWidth.BaseValue = 0;
			UC_RightWidth.EventEditValueChanged += new Delegate_EditValueChanged(edtRightWidth_EditValueChanged);

            //Area
            m_objArea = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m²").CurrentConfigurationAsXML());
			m_objArea.Category = UnitCategories.Area.ToString();
			UC_Area.Initialize(m_objArea);
            UC_Area.BaseValue = 0;
			UC_Area.EventEditValueChanged += new Delegate_EditValueChanged(edtArea_EditValueChanged);
		}
		#endregion
	}
}
