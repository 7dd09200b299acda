using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ZedGraph;
using DevExpress.XtraEditors;



namespace ValdeFen.WinComponents.Graphic
{
    public partial class TextLabel : GraphicObject
    { }
}
