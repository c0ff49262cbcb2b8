// 仮の空フォーム (compile shell): MainForm などが開く、まだ書かれていない画面。
// 各画面は後の issue で本物に置き換える。
using System.Windows.Forms;

namespace csLPG
{
    public class DialogYesNoCan : Form
    {
        public DialogYesNoCan() { Text = "確認"; }
    }

    public class FormColSyukei : Form
    {
        public FormColSyukei() { Text = "集金の集計"; }
    }

    public class FormCommentAll : Form
    {
        public FormCommentAll() { Text = "共通のコメント作成"; }
    }

    public class FormCommentEach : Form
    {
        public FormCommentEach() { Text = "個別のコメント作成"; }
    }

    public class FormFromHandy : Form
    {
        public FormFromHandy(string mode) { Text = "ハンディからの取込"; }
    }

    public class FormKekka : Form
    {
        public FormKekka() { Text = "振替結果"; }
        public FormKekka(string mode) : this() { }
    }

    public class FormModRyokin : Form
    {
        public FormModRyokin() { Text = "入金予定額、その他の変更"; }
    }

    public class FormModTrnsDate : Form
    {
        public FormModTrnsDate() { Text = "振替日訂正"; }
    }

    public class FormNyukinEach : Form
    {
        public FormNyukinEach() { Text = "入金処理（顧客別）"; }
    }

    public class FormNyukinFromFile : Form
    {
        public FormNyukinFromFile() { Text = "結果ファイルから一括入金処理"; }
    }

    public class FormNyukinFromFileCsv : Form
    {
        public FormNyukinFromFileCsv() { Text = "CSVファイルから一括入金処理"; }
    }

    public class FormNyukinSyukin : Form
    {
        public FormNyukinSyukin() { Text = "一括入金（集金）"; }
    }

    public class FormTrns2 : Form
    {
        public FormTrns2() { Text = "振替データの作成"; }
    }

    public class FormZanList : Form
    {
        public FormZanList() { Text = "残高リスト一覧"; }
    }

}
