// A stand-in for the Windows Runtime's XAML popup: nothing is drawn, it only knows whether it is open.
namespace Windows.UI.Xaml.Controls.Primitives
{
    public class Popup
    {
        public bool IsOpen { get; set; }
    }
}
