/*
 * Paints a backdrop image in the tabbed MDI area when no tab pages are open and BackImage is set.
 * The image is scaled down to fit the area, keeping its aspect ratio, and centered on a white
 * fill; in every other case the base drawing runs.
 */
using System;
using DevExpress.XtraTabbedMdi;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace ValdeFen.WinComponents.BaseMenu
{
    public class TabbedMdiManagerX:XtraTabbedMdiManager
    {
        Image _backImage = null;

        public TabbedMdiManagerX():base()
        {

        }

        public TabbedMdiManagerX(System.ComponentModel.IContainer container)
            : base(container)
        {

        }

        public Image BackImage
        {
            get { return _backImage; }
            set
            {
                _backImage = value;
            }
        }

        protected override void DrawNC(DXPaintEventArgs e)
        {
            // Any open page, or no image, leaves drawing to the base class.
            if (this.Pages.Count > 0 || _backImage == null)
            {
                base.DrawNC(e);
            }
            else
            {
                int lnNewWidth = _backImage.Width;
                int lnNewHeight = _backImage.Height;

                

                e.Graphics.DrawRectangle(new Pen(Color.White), this.Bounds.X, this.Bounds.Y, this.Bounds.Width, this.Bounds.Height);
                e.Graphics.FillRectangle(new SolidBrush(Color.White), this.Bounds.X, this.Bounds.Y, this.Bounds.Width, this.Bounds.Height);

                // Shrinks only; for example, an 800x400 image in 400x300 bounds has a rate of 2
                // and becomes 400x200.
                if (lnNewWidth > this.Bounds.Width)
                {
                    double lnRateW = 1.0 * lnNewWidth / this.Bounds.Width;
                    lnNewWidth = Convert.ToInt32(Math.Round(lnNewWidth / lnRateW));
                    lnNewHeight = Convert.ToInt32(Math.Round(lnNewHeight / lnRateW));
                }

                // Runs after the width pass, so it catches images that are still too tall.
                if (lnNewHeight > this.Bounds.Height)
                {
                    double lnRateH = 1.0 * lnNewHeight / this.Bounds.Height;
                    lnNewWidth = Convert.ToInt32(Math.Round(lnNewWidth / lnRateH));
                    lnNewHeight = Convert.ToInt32(Math.Round(lnNewHeight / lnRateH));
                }

               
                    // Integer half-differences center the image; 400x200 in 400x300 bounds lands
                    // at (0, 50).
                    Point loPoint = new Point(Convert.ToInt32(this.Bounds.Width / 2 - lnNewWidth / 2), Convert.ToInt32(this.Bounds.Height / 2 - lnNewHeight / 2));

                    e.Graphics.DrawImage(_backImage, loPoint.X, loPoint.Y, lnNewWidth, lnNewHeight);

            }
        }
    }
}
