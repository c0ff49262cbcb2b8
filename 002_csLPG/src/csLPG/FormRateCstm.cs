/*
 * Lets the grid inherited from FormCstmGrid edit each customer's rank column, and accepts only the
 * ranks listed in Mryokinsyubetu. Those ranks are loaded when the form opens and shown as a
 * legend.
 */
using System;
using System.Windows.Forms;

namespace csLPG
{
    // 顧客別料金種別登録 (cstminfo.rank)
    public class FormRateCstm : FormCstmGrid
    {
        string rankList = "";
        System.Collections.Generic.List<int> ranks = new System.Collections.Generic.List<int>();

        public FormRateCstm() : base("rank", "料金種別", "cstmid")
        {
            InitializeComponent();
        }

        private void FormRateCstm_Load(object sender, EventArgs e)
        {
            DbFunc.cmd.CommandText = "select rank,料金種別 from Mryokinsyubetu order by rank";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                ranks.Add(int.Parse(DbFunc.reader["rank"].ToString()));
                // Each legend entry is the rank, a colon, the name and two spaces, and the
                // trailing spaces stay in the label.
                rankList += DbFunc.reader["rank"].ToString() + ":" + DbFunc.reader["料金種別"].ToString() + "  ";
            }
            DbFunc.reader.Close();
            label1.Text = "料金種別: " + rankList;
            updateList();
        }

        // 料金種別として正しい値か
        protected override bool okValue(int n)
        {
            // Tests membership in the ranks read on Load, so before Load, or with an empty table,
            // every value is rejected.
            return ranks.Contains(n);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1.Text = "料金種別";
            //
            // FormRateCstm
            //
            this.Name = "FormRateCstm";
            this.Text = "顧客別料金種別登録";
            this.Load += new EventHandler(this.FormRateCstm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
