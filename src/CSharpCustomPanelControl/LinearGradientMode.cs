using System.Windows.Forms;

namespace CSharpCustomPanelControl
{
   /// <summary>
   /// Specifies the style of linear gradient.
   /// </summary>
   /// <remarks>
   /// This enumeration is used by the GradientMode property of CustomPanel.
   /// </remarks>
   public enum LinearGradientMode : int
   {
      /// <summary>
      /// Specifies a gradient from left to right.
      /// </summary>
      Horizontal = 0,
      /// <summary>
      /// Specifies a gradient from top to bottom.
      /// </summary>
      Vertical,
      /// <summary>
      /// Specifies a gradient from upper left to lower right.
      /// </summary>
      ForwardDiagonal,
      /// <summary>
      /// Specifies a gradient from upper right to lower left.
      /// </summary>
      BackwardDiagonal,
      /// <summary>
      /// Specifies no gradient (background a solid color).
      /// </summary>
      None
   }
}
