/*
 * Edits each customer's group number through the shared customer grid form, passing it the grp
 * column and label, and fills the list when the form loads.
 */
using System;
using System.Windows.Forms;

namespace csLPG
{
    // 顧客グループの設定 (cstminfo.grp)
    public class FormGroupReg : FormCstmGrid
    {
        public FormGroupReg() : base("grp", "グループ", "cstmid")
        {
            InitializeComponent();
        }

        private void FormGroupReg_Load(object sender, EventArgs e)
        {
            updateList();
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "グループの欄にグループ番号（0 以上の数字）を入れて保存してください";
            //
            // FormGroupReg
            //
            this.Name = "FormGroupReg";
            this.Text = "顧客グループの設定";
            this.Load += new EventHandler(this.FormGroupReg_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
