// Stand-in for WPF's BitmapSource (PresentationCore), so that questbx builds and runs under Mono.
// WPF itself is not rebuilt: the type is only named, never used.
namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource
    {
    }
}
