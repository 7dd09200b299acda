/*
 * Provides a base WinForms user control for geometry editing that plugs into a host form through
 * IClientControl and IHostControl, where most interface members are empty or return null or an
 * empty string. Closing goes through m_vClose, which sets the host form's DialogResult and then
 * closes it; both the cancel button handler and IHostControl.Close use that path. The control is
 * also its own ICustomTypeDescriptor, so a property grid sees its properties wrapped in
 * GlobalPropertyDescriptor, built on the first request and cached afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities.StandardCalculations;

namespace ValdeFen.WinComponents.Calculation {

    /// <summary>
    /// HostForm interface implementation
    /// </summary>
    public class UC_GeometryBase : DevExpress.XtraEditors.XtraUserControl, IClientControl, IHostControl, ICustomTypeDescriptor {
        protected Guid m_nGeoID;
        protected IHostControl m_IHost;
        /// <summary>
        /// Form closed by m_vClose; it stays null with the parameterless constructor, and closing
        /// then does nothing.
        /// </summary>
        protected DevExpress.XtraEditors.XtraForm m_objHost;
        protected XElement m_xConfig;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by the public Dispose so that a second call returns before reaching base.Dispose
        /// again.
        /// </summary>
        protected bool m_IsDisposed = false;

        /// <summary>
        /// Because this uses new rather than override, the guard only applies to calls made through
        /// this type or IClientControl; a call through a Component reference goes directly to the
        /// base Dispose.
        /// </summary>
        public new void Dispose() {
            if ( m_IsDisposed ) {
                return;
            }
            base.Dispose();
            m_IsDisposed = true;
        }

        /// <summary>
        /// DialogResult is set before Close so that a caller waiting on ShowDialog reads this
        /// result rather than the default.
        /// </summary>
        protected void m_vClose( DialogResult result ) {
            if ( m_objHost != null ) {
                m_objHost.DialogResult = result;
                m_objHost.Close();
            }
        }

        protected void btnCancel_Click( object sender, EventArgs e ) {
            m_vClose( DialogResult.Cancel );
        }

        #region IClientControl Members

        /// <summary>
        /// Routes to the guarded public Dispose rather than the base one.
        /// </summary>
        void IClientControl.Dispose() { this.Dispose(); }
        UserControl IClientControl.GetUserControl() { return this; }
        void IClientControl.ConfigureUserControl( XElement xCfg ) {
        }
        void IClientControl.SaveUserControlConfig( XElement xCfg ) {
        }

        /// <summary>
        /// Returns null, so a caller gets no validated series from this base control.
        /// </summary>
        MeasurementSeries IClientControl.ProcessValidation( TimeRange objTimeRange, MeasurementSeries[] cSeriesArgs ) {
            return null;
        }

        void IClientControl.RefreshParameters() {
        }

        void IClientControl.ProcessUndoRedo( ValdeFen.Utils.UndoAction.UndoAction objUndo, XElement xConfig ) {
        }

        void IClientControl.UpdateVisibilityStatus( Config.CalculationMode nCalcMode ) {
        }

        /// <summary>
        /// An empty string means no parameter-check message is reported, whatever errors are passed
        /// in.
        /// </summary>
        string IClientControl.GetParameterCheckMessage( List<Config.ValidationErrors> cnErrorTags, ValdeFen.ApplStructure.NUnit objBaseUnit ) {
            return string.Empty;
        }

        IStdProfiles IClientControl.Geometry {
            get { return null; }
        }

        IStdCalculations IClientControl.Calculation {
            get { return null; }
        }

        #endregion

        #region IHostControl Members

        void IHostControl.Close( DialogResult result ) {
            m_vClose( result );
        }
        void IHostControl.Save( object sender, object content ) {
        }

        void IHostControl.RegisterUndoEvent( ValdeFen.Utils.UndoAction.UndoType nType, string szLastValue, string szNewValue, Guid nID ) {
        }

        void IHostControl.OnParameterChanged() {
        }

        void IHostControl.SendMessage( string szMessage ) {
        }

        #endregion

        public UC_GeometryBase() {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the host form for m_vClose and the host interface in m_IHost.
        /// </summary>
        public UC_GeometryBase( XtraForm objHost, IHostControl objIHost ) {
            InitializeComponent();
            m_objHost = objHost;
            m_IHost = objIHost;
        }

        static public void SetDoubleEditControl( TextEdit objEdit, XAttribute xAttr ) {
            if ( xAttr != null ) {
                objEdit.Text = Config.ToDouble( xAttr.Value ).ToString();
            }
        }

        private Delegate_SelectedFlumeChanged m_evSelectedFlumeChanged;
        public event Delegate_SelectedFlumeChanged Event_SelectedFlumeChanged {
            add { m_evSelectedFlumeChanged += value; }
            remove { m_evSelectedFlumeChanged -= value; }
        }

        #region ICustomTypeDescriptor Member

        /// <summary>
        /// Passing true for noCustomTypeDesc makes TypeDescriptor ignore this
        /// ICustomTypeDescriptor, which keeps these methods from calling back into themselves; the
        /// same holds for the methods below.
        /// </summary>
        public String GetClassName() {
            string szName = TypeDescriptor.GetClassName( this, true );

            return szName;
        }
        public AttributeCollection GetAttributes() {
            return TypeDescriptor.GetAttributes( this, true );
        }
        public string GetComponentName() {
            return TypeDescriptor.GetComponentName( this, true );
        }
        public TypeConverter GetConverter() {
            return TypeDescriptor.GetConverter( this, true );
        }
        public EventDescriptor GetDefaultEvent() {
            return TypeDescriptor.GetDefaultEvent( this, true );
        }
        public PropertyDescriptor GetDefaultProperty() {
            return TypeDescriptor.GetDefaultProperty( this, true );
        }
        public object GetEditor( Type editorBaseType ) {
            return TypeDescriptor.GetEditor( this, editorBaseType, true );
        }
        public EventDescriptorCollection GetEvents( Attribute[] attributes ) {
            return TypeDescriptor.GetEvents( this, attributes, true );
        }
        public EventDescriptorCollection GetEvents() {
            return TypeDescriptor.GetEvents( this, true );
        }

        private PropertyDescriptorCollection _globalizedProps;
        /// <summary>
        /// Both GetProperties overloads share one cache, so whichever runs first decides its
        /// content. For example, if GetProperties() runs first, all properties are cached and later
        /// calls here get that full set, ignoring both attributes and the Geometry filter.
        /// </summary>
        public PropertyDescriptorCollection GetProperties( Attribute[] attributes ) {
            if ( _globalizedProps == null ) {
                PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties( this, attributes, true );
                _globalizedProps = new PropertyDescriptorCollection( null );

                // Filter Properties show in Group "Geometry"
                String szCatGeometry = ResPropLabels.catGeometry;
                for ( int i = 0; i < baseProps.Count; i++ ) {
                    // The category test is an exact, case-sensitive string comparison against the
                    // resource label.
                    if ( szCatGeometry == baseProps[i].Category ) {
                        _globalizedProps.Add( new GlobalPropertyDescriptor( baseProps[i] ) );
                    }
                }
            }
            return _globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties() { 
            if (_globalizedProps == null) {
                PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties( this, true);
                _globalizedProps = new PropertyDescriptorCollection( null );
                // This overload wraps every property with no category filter.
                foreach ( PropertyDescriptor oDescriptor in baseProps ) {
                    _globalizedProps.Add(new GlobalPropertyDescriptor(oDescriptor));
                }
            }
            return _globalizedProps;
        }

        /// <summary>
        /// Returning this makes each descriptor read and write values on the control itself.
        /// </summary>
        public object GetPropertyOwner( PropertyDescriptor pd ) {
            return this;
        }

        #endregion

        protected override void Dispose( bool disposing ) {
            // The designer container is released only during explicit disposal, not from a
            // finalizer.
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UC_GeometryBase ) );
            this.SuspendLayout();
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_GeometryBase";
            this.ResumeLayout( false );
        }

        /// <summary>
        /// Reports the control's current Width; the Height property below does the same for its
        /// height.
        /// </summary>
        int IClientControl.Width {
            get {
                return Width;
            }
        }

        int IClientControl.Height {
            get {
                return Height;
            }
        }
    }
}
