// 仮の空フォーム (compile shell): MainForm などが開く、まだ書かれていない画面。
// 各画面は後の issue で本物に置き換える。
using System.Windows.Forms;

namespace csLPG
{
    public class FormBill4Auto : Form
    {
        public FormBill4Auto() { Text = "A4四分割の請求（ハガキ）の作成"; }
    }

    public class FormPrintData4HCenter : Form
    {
        public FormPrintData4HCenter() { Text = "配送センタ用検針結果の印刷"; }
    }
}
