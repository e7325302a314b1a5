/*
 * Starts the application with visual styles on and ELBEVEL_1010 as the main form, unless
 * CommFunc.ShowPrevProcess reports an earlier instance, in which case it returns at once.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace Elbevel
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 既に起動していれば、そちらを前面に出して終了する
            if (CommFunc.ShowPrevProcess())
            {
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ELBEVEL_1010());
        }
    }
}
