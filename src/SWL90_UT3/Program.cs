/*
 * Opens Form1 only after Util.rci exists in the startup folder and loads into the shared
 * ResourcesDat instance. If either check fails, it shows a message box and returns, which ends the
 * process.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SWL90_UT3
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            string szResPath = Path.Combine(Application.StartupPath, "Util.rci");

            if (!File.Exists(szResPath)) {
                MessageBox.Show("リソースファイルが見つかりません。\n終了します。", "SWL90-UT3");
                return;
            }

            if (!SWL31_UT.ResourcesDat.Instance.Initialize(szResPath)) {
                MessageBox.Show("リソースファイルの読み込みに失敗しました。\n終了します。", "SWL90-UT3");
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
