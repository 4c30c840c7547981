/*
 * Starts an executable from a fixed subfolder of the launcher's own directory, or shows an error
 * box if that file is missing or starting it throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal class Launcher
{
    [STAThread]
    private static void Main()
    {
        try
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string appDir = Path.Combine(baseDir, "アプリ本体");
            string mainExe = Path.Combine(appDir, "QRコード.exe");

            if (!File.Exists(mainExe))
            {
                MessageBox.Show("アプリ本体が見つかりません。アプリ本体フォルダを移動・削除せず、ルートのQRコード.exeから起動してください。", "QRコード", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ProcessStartInfo info = new ProcessStartInfo(mainExe);
            // Relative paths in the started program then resolve inside the subfolder rather than
            // the launcher's folder.
            info.WorkingDirectory = appDir;
            info.UseShellExecute = true;
            Process.Start(info);
        }
        catch (Exception ex)
        {
            // Any failure, including from Process.Start, reaches the user only as its message
            // text.
            MessageBox.Show(ex.Message, "QRコード", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
