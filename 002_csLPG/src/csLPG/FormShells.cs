// 仮の空フォーム (compile shell): MainForm などが開く、まだ書かれていない画面。
// 各画面は後の issue で本物に置き換える。
using System.Windows.Forms;

namespace csLPG
{
    public class DialogYesNoCan : Form
    {
        public DialogYesNoCan() { Text = "確認"; }
    }

    public class Form4AutoKen : Form
    {
        public Form4AutoKen() { Text = "自動検針する顧客の登録"; }
    }

    public class FormAtena : Form
    {
        public FormAtena() { Text = "宛名シールの印刷"; }
    }

    public class FormAutoFromFile : Form
    {
        public FormAutoFromFile(int mode) { Text = "自動検針 検針結果の取込"; }
    }

    public class FormBill4Auto : Form
    {
        public FormBill4Auto() { Text = "A4四分割の請求（ハガキ）の作成"; }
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

    public class FormOilCstmListPrint : Form
    {
        public FormOilCstmListPrint() { Text = "灯油顧客リスト"; }
    }

    public class FormOilPlan : Form
    {
        public FormOilPlan() { Text = "灯油の配送予測の作成"; }
    }

    public class FormOther : Form
    {
        public FormOther() { Text = "その他の予定表"; }
    }

    public class FormOtherPlanDisp : Form
    {
        public FormOtherPlanDisp() { Text = "その他の予定表 一覧表示"; }
    }

    public class FormPlan : Form
    {
        public FormPlan() { Text = "配送予測の作成"; }
    }

    public class FormPointPrint : Form
    {
        public FormPointPrint() { Text = "ポイント一覧表の作成"; }
    }

    public class FormPrintData4HCenter : Form
    {
        public FormPrintData4HCenter() { Text = "配送センタ用検針結果の印刷"; }
    }

    public class FormSyugoHaiso : Form
    {
        public FormSyugoHaiso(string mode) { Text = "集合住宅の配送後の整理"; }
    }

}
