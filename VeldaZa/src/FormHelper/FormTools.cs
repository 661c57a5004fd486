/*
 * WinForms helpers. One removes the sunken client edge from a form's MDI area through Win32 window
 * styles; the other shows or hides every control in one row of a TableLayoutPanel.
 */
namespace VeldaZa.FormHelper {
  public class FormTools {
    public static void Remove3DBorder( System.Windows.Forms.Form form ) {
      for( int k = 0; k < form.Controls.Count; k++ ) {
        var mclient = form.Controls[k] as System.Windows.Forms.MdiClient;
        if( mclient != null ) {
          int wl = NativeMethods.GetWindowLong( 
            mclient.Handle, NativeMethods.GWL_EXSTYLE ); 
          // Clearing only the WS_EX_CLIENTEDGE bit leaves every other extended style as it was.
          wl = wl & ~ NativeMethods.WS_EX_CLIENTEDGE; 

          NativeMethods.SetWindowLong( mclient.Handle, 
            NativeMethods.GWL_EXSTYLE, wl );

          // The one-pixel resize makes the client lay itself out and redraw with its new style.
          // Only the first MdiClient found is changed.
          mclient.Width = mclient.Width + 1;
          break;
        }
      }
    }

    public static void SetVisibilityRow( 
      System.Windows.Forms.TableLayoutPanel table,
      System.Windows.Forms.Control ctrl, bool Visible) {
      // The row comes from ctrl's cell. The control in each column of that row is switched, and
      // empty cells are skipped.
      int row = table.GetRow( ctrl );
      
      for( int k = 0; k < table.ColumnCount; k++ ) {
        System.Windows.Forms.Control control = table.GetControlFromPosition( k, 
          row );

        if( control != null ) {
          control.Visible = Visible;
        }
      }
    }
  }
}
