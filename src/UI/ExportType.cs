/*
 * Names the export layouts; the side-by-side and picture-in-picture layouts each have a reversed
 * form.
 */
namespace PreVid.UI
{
    public enum ExportType
    {
        SideBySide,
        SideBySideReverse,
        Pip,
        PipReverse,
        PresentationWithAudio
    }
}
