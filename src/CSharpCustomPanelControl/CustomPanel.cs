using System.Drawing;
using System.Windows.Forms;

namespace CSharpCustomPanelControl
{
   /// <summary>
   /// A panel whose background is a linear gradient from BackColor to BackColor2.
   /// </summary>
   /// <remarks>
   /// GradientMode gives the direction of the gradient; None paints a solid BackColor.
   /// </remarks>
   public class CustomPanel : Panel
   {
      private Color backColor2;
      private LinearGradientMode gradientMode;

      /// <summary>
      /// The second color of the gradient.
      /// </summary>
      public Color BackColor2
      {
         get { return this.backColor2; }
         set { this.backColor2 = value; this.Invalidate(); }
      }

      /// <summary>
      /// The direction of the gradient.
      /// </summary>
      public LinearGradientMode GradientMode
      {
         get { return this.gradientMode; }
         set { this.gradientMode = value; this.Invalidate(); }
      }

      /// <summary>
      /// Paints the gradient, or the solid BackColor for None.
      /// </summary>
      protected override void OnPaintBackground(PaintEventArgs e)
      {
         if (this.gradientMode == LinearGradientMode.None || this.ClientRectangle.Width == 0 || this.ClientRectangle.Height == 0)
         {
            base.OnPaintBackground(e);
            return;
         }
         // The first four members have the values of System.Drawing.Drawing2D.LinearGradientMode.
         using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
            this.ClientRectangle, this.BackColor, this.backColor2, (System.Drawing.Drawing2D.LinearGradientMode)this.gradientMode))
         {
            e.Graphics.FillRectangle(brush, this.ClientRectangle);
         }
      }
   }
}
