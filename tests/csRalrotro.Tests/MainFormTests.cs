/*
 * Checks that MainForm starts from the sample template alone and that its tagged buttons build the
 * expected screens. freshFolder repeats the folder setup of Issue17Tests without the extra
 * databases, and call invokes a private handler with a null sender. The test runs MainForm_Load,
 * checks the created cshoan2.mdb and the settings filled in by the load, then opens and closes
 * each button's form before raising MainForm_FormClosed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using csRalrotro;
using Xunit;

namespace csRalrotro.Tests
{
    public class MainFormTests
    {
        // 新しい作業フォルダにひな形 sample だけをおく (データベースは起動が作る)
        static void freshFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "001_csRalrotro2"))) { dir = Path.GetDirectoryName(dir); }
            string work = Path.Combine(Path.GetTempPath(), "csralrotro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            File.Copy(Path.Combine(dir, "001_csRalrotro2", "bin", "Debug", "net48", "sample"), Path.Combine(work, "sample"));
            Directory.SetCurrentDirectory(work);
        }

        static void call(Form f, string name, EventArgs e)
        {
            f.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, e });
        }

        [Fact]
        public void MainFormLoadsOnFreshTemplateAndEachButtonMakesItsForm()
        {
            freshFolder();
            using (MainForm f = new MainForm())
            {
                call(f, "MainForm_Load", EventArgs.Empty);
                Assert.True(File.Exists(ConfOpt.workdir + "\\data\\cshoan2.mdb"));
                Assert.Equal("csRalrotro 保安点検管理システム 体験版 ", f.Text);
                Assert.Equal("供給用途", ConfOpt.mLabel[5]);
                // cstmidFmt pads customer ids to five digits, as in the 00002 the transfer tests
                // expect.
                Assert.Equal("{0:D5}", ConfOpt.cstmidFmt);
                Assert.Equal("良", MyHash.myCode["76"]);

                // Only buttons in the first container with a Tag count; each Tag holds a
                // Func<Form> factory.
                Button[] bs = f.Controls[0].Controls.OfType<Button>().Where(b => b.Tag != null).ToArray();
                Assert.Equal(11, bs.Length);
                // 各ボタンの画面を作り、開いて (Load) 閉じる
                Type[] made = bs.Select(b =>
                {
                    // Show runs each form's Load, so a failing Load surfaces here; the expected
                    // types follow the button order.
                    using (Form x = ((Func<Form>)b.Tag)()) { x.Show(); x.Close(); return x.GetType(); }
                }).ToArray();
                Assert.Equal(new[] { typeof(FormReg), typeof(FormRegSogo), typeof(FormCsvMeter), typeof(FormCsvReg),
                    typeof(FormUSB), typeof(FormBT), typeof(FormLPG), typeof(FormAddSyuti),
                    typeof(FormSearchMeter), typeof(FormSearchReg), typeof(FormPrtMaisetu) }, made);

                call(f, "MainForm_FormClosed", new FormClosedEventArgs(CloseReason.UserClosing));
            }
        }
    }
}
