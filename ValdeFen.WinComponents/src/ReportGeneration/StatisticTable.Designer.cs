using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using DevExpress.XtraReports.UI;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public class StatisticTable : XtraReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        private XRLabel xrLabel1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.GroupHeader1 = new GroupHeaderBand();
            this.GroupFooter1 = new GroupFooterBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Detail.HeightF = 23F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            
            this.TopMargin.HeightF = 30F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            
            this.BottomMargin.HeightF = 30F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            
            this.GroupHeader1.HeightF = 30F;
            this.GroupHeader1.Name = "GroupHeader1";

            this.GroupFooter1.Controls.AddRange(new XRControl[] { xrLabel1 });
            this.GroupFooter1.HeightF = 30F;
            this.GroupFooter1.Name = "GroupFooter1";

            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(100F, 30F);

            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.GroupHeader1, this.GroupFooter1 });

            this.Margins = new System.Drawing.Printing.Margins(100, 100, 30, 30);
            this.Version = "9.3";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        public StatisticTable(System.Data.DataTable objTable)
        {
            InitializeComponent();

            this.CreateEvenOddStyles();

            XRTable objXRTable = this.CreateHeaderTable();
            objXRTable.BeginInit();

            XRTableRow loXRTableRow = new XRTableRow();
            loXRTableRow.HeightF = 30f;
            loXRTableRow.BackColor = Color.LightGray;

            XRTableCell loXRTableCell = new XRTableCell();
            loXRTableCell.Text = ValdeFen.Common.ResPropLabels.laVariableName;
            loXRTableCell.WidthF = 250F;
            loXRTableCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            loXRTableCell.Font = new Font("Arail", 11, FontStyle.Bold);
            loXRTableRow.Cells.Add(loXRTableCell);

            loXRTableCell = new XRTableCell();
            loXRTableCell.Text = ValdeFen.Common.ResPropLabels.laVariableValue;
            loXRTableCell.WidthF = 250F;
            loXRTableCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            loXRTableCell.Font = new Font("Arail", 11, FontStyle.Bold);
            loXRTableRow.Cells.Add(loXRTableCell);

            objXRTable.Rows.Add(loXRTableRow);
            

            objXRTable.EndInit();
            objXRTable.EndInit();
            this.GroupHeader1.Controls.Add(objXRTable);

            XRTable objXRTableDetail = CreateDataTable();

            objXRTableDetail.BeginInit();

            objXRTableDetail.OddStyleName = this.StyleSheet["TableOdd"].Name;
            objXRTableDetail.EvenStyleName = this.StyleSheet["TableEven"].Name;

            XRTableRow loXRTableRowDetail = new XRTableRow();


            XRTableCell loXRTableCellDetail = new XRTableCell();
            loXRTableCellDetail.DataBindings.Add("Text", this.DataSource, "Name");
            loXRTableCellDetail.WidthF = 250F;
            loXRTableCellDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            loXRTableCellDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0);
            loXRTableCellDetail.Font = new Font("Arail", 10);
            loXRTableCellDetail.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            loXRTableCellDetail.BorderColor = Color.LightGray;
            loXRTableCellDetail.HeightF = 20f;
            loXRTableRowDetail.Cells.Add(loXRTableCellDetail);

            loXRTableCellDetail = new XRTableCell();
            loXRTableCellDetail.DataBindings.Add("Text", this.DataSource, "Value");
            loXRTableCellDetail.WidthF = 250F;
            loXRTableCellDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            loXRTableCellDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0);
            loXRTableCellDetail.Font = new Font("Arail", 10);
            loXRTableCellDetail.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            loXRTableCellDetail.BorderColor = Color.LightGray;
            loXRTableCellDetail.HeightF = 20f;
            loXRTableRowDetail.Cells.Add(loXRTableCellDetail);

            objXRTableDetail.Rows.Add(loXRTableRowDetail);
            

            objXRTableDetail.EndInit();
            objXRTableDetail.EndInit();
            this.Detail.Controls.Add(objXRTableDetail);


            this.DataSource = objTable;
        }

        XRTable CreateHeaderTable()
        {
            XRTable objXRTableHeader = new XRTable();
            objXRTableHeader.WidthF = 500F;
            objXRTableHeader.HeightF = 40f;
            objXRTableHeader.BeginInit();
            objXRTableHeader.BorderWidth = 2;
            objXRTableHeader.Borders = DevExpress.XtraPrinting.BorderSide.All;
            return objXRTableHeader;
        }

        XRTable CreateDataTable()
        {
            XRTable objXRTableDetail = new XRTable();
            objXRTableDetail.WidthF = 500F;
            objXRTableDetail.BeginInit();
            objXRTableDetail.BorderWidth = 2;
            objXRTableDetail.Borders = DevExpress.XtraPrinting.BorderSide.All;
            return objXRTableDetail;
        }

        protected void CreateEvenOddStyles()
        {
            XRControlStyle evenStyle = new XRControlStyle();
            XRControlStyle oddStyle = new XRControlStyle();
            // 
            // TableOdd
            // 
            oddStyle.Name = "TableOdd";
            oddStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            oddStyle.ForeColor = System.Drawing.Color.Gray;
            // 
            // TableEven
            // 
            evenStyle.Name = "TableEven";
            evenStyle.BackColor = System.Drawing.Color.White;
            evenStyle.ForeColor = System.Drawing.Color.Gray;
            this.StyleSheet.Add(oddStyle);
            this.StyleSheet.Add(evenStyle);
        }
    }
}
