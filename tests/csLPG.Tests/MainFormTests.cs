/*
 * Builds a MainForm without running its load handler and searches the control tree for two tab
 * captions and a button.
 */
using System.Linq;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Lists every descendant depth-first, each parent before its children, excluding c itself.
        /// </summary>
        static Control[] all(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x))).ToArray();
        }

        [Fact]
        public void MainFormHasItsTabsAndButtons()
        {
            using (MainForm f = TestDb.NewMainForm())
            {
                Control[] cs = all(f);
                string[] tabs = cs.OfType<TabPage>().Select(t => t.Text).ToArray();
                Assert.Contains("通常業務", tabs);
                Assert.Contains("登録・設定", tabs);
                Assert.Contains(cs.OfType<Button>(), b => b.Text.Contains("検針用紙の作成"));
            }
        }
    }
}
