/*
 * Edits each customer's meter-reading order through the shared customer grid form, and after a
 * successful save calls ConfOpt.confNumCstm to reload the ordered customer list.
 */
using System;
using System.Windows.Forms;

namespace csLPG
{
    // 検針順の設定 (cstminfo.kensinjun)
    public class FormJun : FormCstmGrid
    {
        public FormJun() : base("kensinjun", "検針順", "kensinjun,cstmid")
        {
            InitializeComponent();
        }

        private void FormJun_Load(object sender, EventArgs e)
        {
            updateList();
        }

        // 保存したら検針順の顧客一覧を読み直す
        protected override bool saveList()
        {
            // A failed base save returns false without reloading.
            if (!base.saveList()) return false;
            ConfOpt.confNumCstm();
            return true;
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "検針順の欄に順番の数字を入れて保存してください（小さい順に検針します）";
            //
            // FormJun
            //
            this.Name = "FormJun";
            this.Text = "検針順の設定";
            this.Load += new EventHandler(this.FormJun_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
