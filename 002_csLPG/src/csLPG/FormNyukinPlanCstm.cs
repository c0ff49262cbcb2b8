/*
 * Sets up the shared customer grid base for the nyukin_plan_month column; the list is filled on
 * Load.
 */
using System;
using System.Windows.Forms;

namespace csLPG
{
    // 入金予定の個別設定 (cstminfo.nyukin_plan_month)
    public class FormNyukinPlanCstm : FormCstmGrid
    {
        public FormNyukinPlanCstm() : base("nyukin_plan_month", "入金予定", "cstmid")
        {
            InitializeComponent();
        }

        private void FormNyukinPlanCstm_Load(object sender, EventArgs e)
        {
            updateList();
        }

        // 入金予定として正しい値か
        protected override bool okValue(int n)
        {
            // Any value other than 0 or 1 is rejected, matching the two choices shown in label1.
            return n == 0 || n == 1;
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "入金予定  0：前月残＋今月分にする  1：前月残のみにする";
            //
            // FormNyukinPlanCstm
            //
            this.Name = "FormNyukinPlanCstm";
            this.Text = "入金予定の個別設定";
            this.Load += new EventHandler(this.FormNyukinPlanCstm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
