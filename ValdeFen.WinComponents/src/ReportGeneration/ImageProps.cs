/*
 * Lets the user choose which images of the workspace's root measurement point go into a report,
 * and give each one a comment. A private copy of the Images element holds one Image entry per
 * checked name. Checking a name adds an entry with a new ID, the current time and an empty
 * comment; unchecking removes it. Both actions, like comment edits, send the whole element to the
 * host under the workspace ID. Apart from Dispose, its IReportCompProps members do nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using ValdeFen.Utilities;
using static ValdeFen.Common.Config;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Properties of the images of a workspace in a report: which images of the measurement point are printed,
    /// each with a comment
    /// </summary>
    public class ImageProps : XtraUserControl, IReportCompProps
    {
        private object m_objHost;
        private MSDataSet m_objMSDataSet;
        private XElement m_XImages;
        private bool m_bForceUpdate;
        private CheckedListBox lbImages = new CheckedListBox { Dock = DockStyle.Top, Height = 200, CheckOnClick = true };
        private MemoEdit edtComment = new MemoEdit { Dock = DockStyle.Fill };

        public ImageProps(object objHost, XElement XImages, MSDataSet objMSDataSet)
        {
            m_objHost = objHost;
            m_objMSDataSet = objMSDataSet;
            // Copies the given element, so the adds and removes below change only this control's
            // copy, which is then handed to the host.
            m_XImages = new XElement(XImages);
            Size = new System.Drawing.Size(340, 300);
            Controls.Add(edtComment);
            Controls.Add(lbImages);
            // Items are added with their check state before the ItemCheck handler is subscribed,
            // so filling the list creates no entries and makes no host calls.
            foreach (string szImage in objMSDataSet.RootMP.Images)
            {
                lbImages.Items.Add(szImage, GetImageEntry(szImage) != null);
            }
            lbImages.ItemCheck += lbImages_ItemCheck;
            lbImages.SelectedIndexChanged += (sender, e) =>
            {
                XElement xImage = GetImageEntry((string)lbImages.SelectedItem);
                edtComment.Text = xImage != null ? xImage.Attribute("Comment").Value : null;
            };
            edtComment.EditValueChanged += edtComment_EditValueChanged;
            m_bForceUpdate = true;
        }

        private XElement GetImageEntry(string szName)
        {
            // Matches on the Name attribute; if several entries share a name the first one wins,
            // and an unmatched or null name gives null.
            return m_XImages.Elements("Image").FirstOrDefault(x => x.Attribute("Name").Value == szName);
        }

        private void lbImages_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            XElement xImage = GetImageEntry((string)lbImages.Items[e.Index]);
            // ItemCheck fires before the state changes, so the new state is read from e.NewValue;
            // the null checks keep exactly one entry per name.
            if (e.NewValue == CheckState.Checked && xImage == null)
            {
                m_XImages.Add(new XElement("Image", new XAttribute("ID", Guid.NewGuid().ToString()), new XAttribute("Name", lbImages.Items[e.Index]),
                    new XAttribute("Date", DateTime.Now.ToString()), new XAttribute("Comment", string.Empty)));
            }
            else if (e.NewValue == CheckState.Unchecked && xImage != null)
            {
                xImage.Remove();
            }
            UpdateConfig();
        }

        private void edtComment_EditValueChanged(object sender, EventArgs e)
        {
            XElement xImage = GetImageEntry((string)lbImages.SelectedItem);
            if (xImage != null && m_bForceUpdate)
            {
                xImage.Attribute("Comment").Value = edtComment.Text;
                UpdateConfig();
            }
        }

        private void UpdateConfig()
        {
            ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_objMSDataSet.WorkSpace.ID, MSDataSetComponents.Images, m_XImages);
        }

        #region IReportCompProps Members

        void IReportCompProps.SetCaptionStatus(bool bStatus) { }

        void IReportCompProps.SetCaptionText(string szCaption) { }

        void IReportCompProps.SetGraphRotation(bool bRotation) { }

        void IReportCompProps.Dispose()
        {
            Dispose();
        }

        void IReportCompProps.SetPropConfig(XElement XConfig) { }

        #endregion
    }
}
