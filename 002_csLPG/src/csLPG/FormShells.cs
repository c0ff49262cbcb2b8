// 仮の空フォーム (compile shell): MainForm などが開く、まだ書かれていない画面。
// 各画面は後の issue で本物に置き換える。
using System.Windows.Forms;

namespace csLPG
{
    public class AboutBox1 : Form
    {
        public AboutBox1() { Text = "バージョン情報"; }
    }

    public class Form4AutoKen : Form
    {
        public Form4AutoKen() { Text = "自動検針する顧客の登録"; }
    }

    public class Form4yayoi : Form
    {
        public Form4yayoi() { Text = "弥生販売用CSV作成"; }
    }

    public class FormAddressMenu : Form
    {
        public FormAddressMenu() { Text = "顧客の住所登録"; }
    }

    public class FormAtena : Form
    {
        public FormAtena() { Text = "宛名シールの印刷"; }
    }

    public class FormAutoFromFile : Form
    {
        public FormAutoFromFile(int mode) { Text = "自動検針 検針結果の取込"; }
    }

    public class FormBackup : Form
    {
        public FormBackup(string mode) { Text = "バックアップと復元"; }
    }

    public class FormBankMenu : Form
    {
        public FormBankMenu() { Text = "銀行の登録"; }
    }

    public class FormBill4Auto : Form
    {
        public FormBill4Auto() { Text = "A4四分割の請求（ハガキ）の作成"; }
    }

    public class FormBombHistory : Form
    {
        public FormBombHistory() { Text = "容器回転履歴の表示と削除"; }
    }

    public class FormBombReg : Form
    {
        public FormBombReg() { Text = "容器の登録と変更"; }
    }

    public class FormBombSearch : Form
    {
        public FormBombSearch() { Text = "充填期限切れ容器の検索"; }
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

    public class FormCstmMvRm : Form
    {
        public FormCstmMvRm() { Text = "顧客番号の変更、削除"; }
    }

    public class FormCstmReg : Form
    {
        public FormCstmReg(string mode) { Text = "顧客の登録"; }
    }

    public class FormFromHandy : Form
    {
        public FormFromHandy(string mode) { Text = "ハンディからの取込"; }
    }

    public class FormGenryoTyosei : Form
    {
        public FormGenryoTyosei() { Text = "原料調整費"; }
    }

    public class FormGroupReg : Form
    {
        public FormGroupReg() { Text = "顧客グループの設定"; }
    }

    public class FormImport : Form
    {
        public FormImport() { Text = "CSV ファイルより取込"; }
    }

    public class FormJun : Form
    {
        public FormJun() { Text = "検針順の設定"; }
    }

    public class FormKekka : Form
    {
        public FormKekka() { Text = "振替結果"; }
        public FormKekka(string mode) : this() { }
    }

    public class FormLisence : Form
    {
        public FormLisence() { Text = "ライセンスキーの入力"; }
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

    public class FormNyukinPlanCstm : Form
    {
        public FormNyukinPlanCstm() { Text = "入金予定の個別設定"; }
    }

    public class FormNyukinSyukin : Form
    {
        public FormNyukinSyukin() { Text = "一括入金（集金）"; }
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

    public class FormRate : Form
    {
        public FormRate(string mode, int rank) { Text = "料金種別の登録"; }
    }

    public class FormRateCstm : Form
    {
        public FormRateCstm() { Text = "顧客別料金種別登録"; }
    }

    public class FormSyugoHaiso : Form
    {
        public FormSyugoHaiso(string mode) { Text = "集合住宅の配送後の整理"; }
    }

    public class FormTrns2 : Form
    {
        public FormTrns2() { Text = "振替データの作成"; }
    }

    public class FormYagoTantoEtc : Form
    {
        public FormYagoTantoEtc() { Text = "屋号、担当者等の登録"; }
    }

    public class FormZanList : Form
    {
        public FormZanList() { Text = "残高リスト一覧"; }
    }

}
