/*
 * Declares device services: identifier and app version, saving and opening files, hiding the
 * keyboard, copying to the clipboard, the package name and the SQLite database path.
 */
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Serviços do aparelho (implementado por plataforma).
    /// </summary>
    public interface IRMSDevice
    {
        string IdentifierID { get; }
        string VersionApp { get; }
        /// <summary>
        /// With only the required arguments, openFile is true and returnFullPath is false.
        /// </summary>
        string SaveFile(string baseDirectory, byte[] file, string fileName, string barTintHexColor, string backHexColor, bool openFile = true, bool returnFullPath = false);
        void HideKeyboard();
        void CopyTextToClipBobard(string text);
        string GetPackageName();
        void OpenFile(string filePath);
        string GetSQLitePath();
    }
}
