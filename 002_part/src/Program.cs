/*
 * Starts electron-runtime.exe from this program's own folder as a separate process and returns
 * without waiting for it. A missing file or a failed start is reported in an error dialog instead
 * of crashing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

class InnerLauncher
{
    [STAThread]
    static void Main()
    {
        try
        {
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var electron = Path.Combine(baseDir, "electron-runtime.exe");
            // This check gives a readable message instead of an exception, but the file can still
            // vanish before Process.Start, which the catch covers.
            if (!File.Exists(electron))
            {
                MessageBox.Show(
                    "アプリ実行本体が見つかりません。アプリ本体フォルダの構成を変更せず、ルートのQRコード.exeから起動してください。",
                    "QRコード",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // The child's current directory is set to the launcher's folder, not the caller's, so
            // its relative paths resolve there.
            var psi = new ProcessStartInfo(electron)
            {
                WorkingDirectory = baseDir,
                UseShellExecute = true
            };
            Process.Start(psi);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "QRコード", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
