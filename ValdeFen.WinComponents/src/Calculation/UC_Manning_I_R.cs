#region Namespaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;

#endregion // Namespaces

namespace ValdeFen.WinComponents.Calculation
{
    public partial class UC_Manning_I_R : ClientControlBase, IHostControl, IClientControl
    {
        #region Data
        /// <summary>
        /// Backing store for Event_SelectedFlumeChanged; add and remove below are the only writers.
        /// </summary>
        private Delegate_SelectedFlumeChanged fh;
        private IHostControl m_objHost;

        protected SortedDictionary<string, Common.Config.Geometries> m_cGeometries;
        protected SortedDictionary<Common.Config.StricklerProfiles, Common.BusinessRules.Param> m_cStricklerProp;
        private XElement m_xConfig;
        #endregion // Data

        #region Events
        /// <summary>
        /// Raised when the selected flume changed.
        /// </summary>
        public event Delegate_SelectedFlumeChanged Event_SelectedFlumeChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove are serialized;
            // delegate combine is not atomic and a handler could otherwise be lost.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                fh += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                fh -= value;
            }
        }
        #endregion // Events

        #region Constructors
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public UC_Manning_I_R()
        {
            InitializeComponent();
            // A fresh ID per instance; ProcessUndoRedo only acts on undo actions carrying this
            // same ID.
            m_nID = Guid.NewGuid();
        }

        /// <summary>
        /// Constructor with controlling host.
        /// </summary>
        /// <param name="objHost">The host.</param>
        public UC_Manning_I_R(IHostControl objHost)
        {
            InitializeComponent();
            m_objHost = objHost;
            m_nID = Guid.NewGuid();
            // The global event holds a reference to this control until the handler is removed, so
            // the Disposed hook unsubscribes it. A new delegate built from the same method
            // compares equal, so the removal matches.
            ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            this.Disposed += (s, e) => ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            // Dispose() checks this flag so that its cleanup runs once.
            m_IsDisposed = false;
        }
        #endregion // Constructors

        #region Destructor
        /// <summary>
        /// Unregisters GlobalAPI object.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose() call returns here and never reaches base.Dispose again.
            if (this.m_IsDisposed)
                return;

            // Also removed in the Disposed hook; removing a handler that is no longer subscribed
            // does nothing.
            ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged
                    -= new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            base.Dispose();
            // Set only after base.Dispose returns, so if base.Dispose throws, a later call tries
            // again.
            m_IsDisposed = true;
        }
        #endregion // Destructor

        #region Interface IClientControl
        /// <summary>
        /// Routes through the public Dispose so both paths share the once-only guard.
        /// </summary>
        void IClientControl.Dispose()
        {
            Dispose();
        }

        /// <summary>
        /// Fills controls with input items from xml structure.
        /// </summary>
        /// <param name="xCfg">Xml strucure with input items.</param>
        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
            // xCfg must carry a Type attribute whose value equals the ManningIR name; otherwise an
            // exception is thrown and m_xConfig keeps its previous value.
            if (xCfg.Attribute("Type").Value != ValdeFen.Common.Config.CalcMethods.ManningIR.ToString())
                throw new Exception(Common.ResMessages.erCfgElem);

            // Keeps a reference rather than a copy; later saves on Leave write into this same
            // element, and the caller sees them.
            m_xConfig = xCfg;
        }
        /// <summary>
        /// Saves data currently in controls to xml structure.
        /// </summary>
        /// <param name="xCfg">Xml structure.</param>
        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
            // Only the ID is written; no input values are saved.
            m_vSaveConfig(xCfg);
        }

        /// <summary>
        /// Controls Undo and Redo. Must be implemented by all client controls.
        /// </summary>
        /// <param name="objUndoAction">Undo action containing all necesssary informations to undo/redo a change done to any parameter.</param>
        /// <param name="xConfig">Xml structure containing configuration of control.</param>
        void IClientControl.ProcessUndoRedo(ValdeFen.Utils.UndoAction.UndoAction objUndoAction, XElement xConfig)
        {
            if (objUndoAction == null) return;
            // Actions recorded by another control instance are ignored.
            if (objUndoAction.IDContainer.UCID != m_nID) return;

            // No undo type is handled yet; every action falls through to default.
            switch (objUndoAction.Type)
            {
                default:
                    break;
            }
        }
        /// <summary>
        /// Implementation of IClientControl.GetParameterCheckMessage.
        /// </summary>
        /// <param name="cnErrorTags">Error tags.</param>
        /// <param name="objBaseUnit">Depending Unit.</param>
        /// <returns>String containing all error messages.</returns>
        string IClientControl.GetParameterCheckMessage(List<Common.Config.ValidationErrors> cnErrorTags, ValdeFen.ApplStructure.NUnit objBaseUnit)
        {
            // Always empty, so this control never reports parameter errors.
            return string.Empty;
        }

        /// <summary>
        /// Property for Width of control.
        /// </summary>
        int IClientControl.Width
        {
            get
            {
                return base.Width;
            }
        }

        /// <summary>
        /// Property for Height of control.
        /// </summary>
        int IClientControl.Height
        {
            get
            {
                return base.Height;
            }
        }
        #endregion // Interface IClientControl

        #region Interface IHostControl
        /// <summary>
        /// Closes controlling window.
        /// </summary>
        /// <param name="result">Dialog result.</param>
        void IHostControl.Close(DialogResult result)
        {
            m_vClose(result);
        }

        /// <summary>
        /// Saves changes to project storage (ex.: database, xml-file, ...). Not used in this context.
        /// </summary>
        /// <param name="sender">Control from which the save command comes.</param>
        /// <param name="content">Content to save.</param>
        void IHostControl.Save(object sender, object content)
        {
 
        }
        #endregion // Interface IHostControl

        #region Event Handlers
        /// <summary>
        /// Handles UI culture changed event.
        /// </summary>
        /// <param name="cultureInfo">Culture information.</param>
        /// <param name="szCulture">Culture name.</param>
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // The base name must match this type's full name for the manager to address this
            // control's resources.
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager("ValdeFen.WinComponents.Calculation.UC_Manning_I_R", typeof(UC_Manning_I_R).Assembly);
            manager.ReleaseAllResources();
        }

        private void UC_Manning_I_R_Leave(object sender, EventArgs e)
        {
            // Assumes ConfigureUserControl has already run, because m_xConfig is only set there.
            m_vSaveConfig(m_xConfig);
        }
        #endregion // Event Handlers

        #region Private Functions
        /// <summary>
        /// Closes controlling window
        /// </summary>
        /// <param name="result">DialogResult.</param>
        private void m_vClose(DialogResult result)
        {
            // Without a host the close request is dropped silently.
            if (m_objHost == null) return; // no host -> we cannot close !!!
            m_objHost.Close(result);
        }

        /// <summary>
        /// Notifies flume changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="item">Item.</param>
        /// <returns>True on success, false on fail.</returns>
        private bool Notify_SelectedFlumeChanged(object sender, object item)
        {
            try
            {
                // With several subscribers, the result is only the last handler's return value. If
                // one handler throws, the handlers after it do not run.
                if (fh != null) return (fh(sender, item));
            }
            catch (Exception e)
            {
                // Reported silently and turned into a false result; the exception is not passed to
                // the caller.
                ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_Message(this,
                        new Common.SysMessage(Common.MsgLevel.Error, Common.MsgCategory.Network, Common.MsgAccess.Silent,
                        Common.ResMessages.erFlumeChange, e.Message));
            }
            // Also false when nobody is subscribed.
            return false;
        }

        /// <summary>
        /// Saves data currently in controls to xml structure.
        /// </summary>
        /// <param name="xCfg">Xml structure.</param>
        private void m_vSaveConfig(XElement xCfg)
        {
            // The stored ID is this instance's GUID, so it differs for every created control.
            ValdeFen.Common.Config.AddXmlStringProperty(xCfg, "ID", m_nID.ToString());
        }
        #endregion // Private Functions
    }
}
