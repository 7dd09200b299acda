/*
 * Backs a property panel for a workspace report component. The subtitle checkbox, title text and
 * detail-info checkbox are mirrored in an XElement named MSDataSetLink, which is sent to the host
 * through IRepCallProp.UpdateCompPropConfig after each edit, under the dataset ID given to the
 * constructor. SetPropConfig loads stored values with m_bForceUpdate cleared, so the change
 * handlers it triggers update the element without calling the host. The start and stop time boxes
 * skip the element and write straight into the dataset's RootMP info. Dispose removes the UI
 * culture subscription made in the constructor.
 */
using System;
using System.Collections;
using System.Xml.Linq;
using System.Resources;
using System.Globalization;
using System.Text.RegularExpressions;

using ValdeFen.Utilities;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public partial class WorkspaceProps : DevExpress.XtraEditors.XtraUserControl, IReportCompProps
    {
        public WorkspaceProps( System.Guid nID, Object objHost, MSDataSet objMSDataSet )
        {
            m_objHost = objHost;
            m_nMSDataSetID = nID;
            m_objMSDataSet = objMSDataSet;

            m_cMSCollection = new Hashtable();
            InitializeComponent();

            // This must follow InitializeComponent because it reads the controls, and the element
            // must exist before any change handler fires, since the handlers write to its
            // attributes.
            GenerateXMLProps();
            m_bForceUpdate = false;

            // Title editing starts disabled; cbWSTitlePage_CheckedChanged enables it whenever the
            // checkbox is checked.
            laTitle.Enabled = edtTitle.Enabled = false;
            m_bForceUpdate = true;

            GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged( GlobalAPI_Event_UICultureChanged );
            // m_IsDisposed starts true from its initializer and is cleared only here, so Dispose
            // does its work only on a fully constructed instance.
            m_IsDisposed = false;
        }

        private System.Guid m_nMSDataSetID;
        private Object m_objHost;
        private XElement m_XReportProps;
        /// <summary>
        /// When false, the change handlers still update m_XReportProps but do not notify the host.
        /// </summary>
        private bool m_bForceUpdate;
        /// <summary>
        /// Keyed by "name ID=LinkID" strings with the integer LinkID as value, and rebuilt by each
        /// Workspace config.
        /// </summary>
        private Hashtable m_cMSCollection;
        private MSDataSet m_objMSDataSet;

        void IReportCompProps.SetCaptionStatus( bool bStatus )
        {
        }

        void IReportCompProps.SetCaptionText( string szCaption )
        {
        }

        void IReportCompProps.SetGraphRotation( bool bRotation )
        {
        }

        void IReportCompProps.Dispose()
        {
            Dispose();
        }

        void IReportCompProps.SetPropConfig( System.Xml.Linq.XElement XConfig )
        {
            // Cleared for the whole load so that control changes made here update m_XReportProps
            // but reach no host.
            m_bForceUpdate = false;

            // Elements with any other name change no control.
            if ( XConfig.Name == "Workspace" )
            {
                //Remove all Entries
                m_cMSCollection.Clear();

                // A missing attribute leaves its control as it was.
                if ( XConfig.Attribute( "UseSubtitle" ) != null )
                {
                    cbWSTitlePage.Checked = Config.GetBoolXMLProperty( XConfig, "UseSubtitle" );
                }

                if ( XConfig.Attribute( "DetailedMPInfo" ) != null )
                {
                    cbMPDetailInformation.Checked = Config.GetBoolXMLProperty( XConfig, "DetailedMPInfo" );
                }

                if ( XConfig.Attribute( "Title" ) != null )
                {
                    edtTitle.Text = XConfig.Attribute( "Title" ).Value;
                }

                foreach ( XElement XCurve in XConfig.Elements( "CurveSettings" ) )
                {
                    // Only Series entries are collected; an entry without a Type attribute throws
                    // here.
                    if ( XCurve.Attribute( "Type" ).Value == "Series" )
                    {
                        int AID = Convert.ToInt32( XCurve.Attribute( "LinkID" ).Value );
                        // The regex keeps the first run of word characters, spaces, parentheses, $
                        // and -. For Name "Temp (K) #1" and LinkID 7, it stops at '#', trims to
                        // "Temp (K)" and yields the key "Temp (K) ID=7".
                        string szID = string.Format( "{0} ID={1}", Regex.Match( XCurve.Attribute( "Name" ).Value, @"([\w\s\(\)\$-]{1,})" ).ToString().Trim(), AID.ToString() );
                        // Hashtable.Add throws on a duplicate key, so two series with the same
                        // trimmed name and LinkID make the load fail.
                        m_cMSCollection.Add( szID, AID );
                    }
                }
            }
            else if ( XConfig.Name == "AdditionalInfo" )
            {
                // Setting these boxes fires their EditValueChanged handlers, which write into the
                // dataset's RootMP whatever the value of m_bForceUpdate.
                if ( XConfig.Element( "StartTime" ) != null )
                {
                    edtTimeFrom.Text = XConfig.Element( "StartTime" ).Value;
                }

                if ( XConfig.Element( "StopTime" ) != null )
                {
                    edtTimeTo.Text = XConfig.Element( "StopTime" ).Value;
                }
            }

            m_bForceUpdate = true;
        }

        private bool m_IsDisposed = true;
        /// <summary>
        /// Repeated calls return at once. Removing a newly built delegate works because delegates
        /// to the same target and method compare equal.
        /// </summary>
        public void Dispose()
        {
            if ( m_IsDisposed )
                return;

            m_cMSCollection.Clear();
            m_cMSCollection = null;
            GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged( GlobalAPI_Event_UICultureChanged );
            base.Dispose();
            m_IsDisposed = true;
        }

        private void GlobalAPI_Event_UICultureChanged( object cultureInfo, string szCulture )
        {
            ResourceManager RM = new ResourceManager( "ValdeFen.WinComponents.ReportGeneration.WorkspaceProps", typeof( WorkspaceProps ).Assembly );
            // If cultureInfo is not a CultureInfo, CI is null and ResourceManager.GetString falls
            // back to the current UI culture.
            CultureInfo CI = cultureInfo as CultureInfo;

            cbMPDetailInformation.Properties.Caption = RM.GetString( "cbMPDetailInformation.Properties.Caption", CI );
            cbWSTitlePage.Properties.Caption = RM.GetString( "cbWSTitlePage.Properties.Caption", CI );
            gcTimeInfo.Text = RM.GetString( "gcTimeInfo.Text", CI );
            laTimeFrom.Text = RM.GetString( "laTimeFrom.Text", CI );
            laTimeTo.Text = RM.GetString( "laTimeTo.Text", CI );
            laTitle.Text = RM.GetString( "laTitle.Text", CI );

            RM.ReleaseAllResources();
        }

        /// <summary>
        /// Builds the element once and then resets it: RemoveAll drops all attributes and children,
        /// and the three attributes are recreated from the current control state. The change
        /// handlers rely on these three attributes existing.
        /// </summary>
        private void GenerateXMLProps()
        {
            if ( m_XReportProps == null )
            {
                m_XReportProps = new XElement( "MSDataSetLink" );
            }

            m_XReportProps.RemoveAll();
            m_XReportProps.Add( new XAttribute( "UseSubtitle", cbWSTitlePage.Checked.ToString() ) );
            m_XReportProps.Add( new XAttribute( "Title", edtTitle.Text ) );
            m_XReportProps.Add( new XAttribute( "DetailedMPInfo", cbMPDetailInformation.Checked.ToString() ) );
        }

        private void cbWSTitlePage_CheckedChanged( object sender, EventArgs e )
        {
            laTitle.Enabled = edtTitle.Enabled = false;

            if ( cbWSTitlePage.Checked )
            {
                laTitle.Enabled = edtTitle.Enabled = true;
            }

            // Both attributes are rewritten, so the host receives the current title together with
            // the flag.
            m_XReportProps.Attribute( "UseSubtitle" ).Value = cbWSTitlePage.Checked.ToString();
            m_XReportProps.Attribute( "Title" ).Value = edtTitle.Text;

            // The host must implement IRepCallProp; otherwise the as-cast yields null and the call
            // throws.
            if ( m_bForceUpdate == true )
            {
                ( m_objHost as IRepCallProp ).UpdateCompPropConfig( m_nMSDataSetID, Common.Config.MSDataSetComponents.RepProps, m_XReportProps );
            }
        }

        private void cbMPDetailInformation_CheckedChanged( object sender, EventArgs e )
        {
            // The time group is usable only while detailed info is checked.
            gcTimeInfo.Enabled = cbMPDetailInformation.Checked;
            m_XReportProps.Attribute( "DetailedMPInfo" ).Value = cbMPDetailInformation.Checked.ToString();

            if ( m_bForceUpdate == true )
            {
                ( m_objHost as IRepCallProp ).UpdateCompPropConfig( m_nMSDataSetID, Common.Config.MSDataSetComponents.RepProps, m_XReportProps );
            }
        }

        private void edtTitle_EditValueChanged( object sender, EventArgs e )
        {
            m_XReportProps.Attribute( "Title" ).Value = edtTitle.Text;

            if ( m_bForceUpdate == true )
            {
                ( m_objHost as IRepCallProp ).UpdateCompPropConfig( m_nMSDataSetID, Common.Config.MSDataSetComponents.RepProps, m_XReportProps );
            }
        }

        /// <summary>
        /// Time edits do not touch m_XReportProps or the host, and they are dropped when no dataset
        /// or RootMP is present.
        /// </summary>
        private void edtTimeFrom_EditValueChanged( object sender, EventArgs e )
        {
            if ( m_objMSDataSet != null && m_objMSDataSet.RootMP != null )
            {
                m_objMSDataSet.RootMP.MPInfo.MPStartTime = edtTimeFrom.Text;
            }
        }

        private void edtTimeTo_EditValueChanged( object sender, EventArgs e )
        {
            if ( m_objMSDataSet != null && m_objMSDataSet.RootMP != null )
            {
                m_objMSDataSet.RootMP.MPInfo.MPStopTime = edtTimeTo.Text;
            }
        }
    }
}
