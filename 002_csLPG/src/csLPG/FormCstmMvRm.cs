/*
 * Renumbers, deletes and restores customers by rewriting cstmid in every table listed in
 * cstmTables inside a single transaction. Deleting renumbers a customer to the negative of its
 * number, and restoring renumbers a negative number back to its positive, so the customer's rows
 * stay in place. Each action takes the number from the text before the first colon in a combo box.
 * After a successful change, updateList refills both combo boxes from ConfOpt and clears the
 * inputs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace csLPG
{
    // 顧客番号の変更、削除 (削除した顧客は cstmid を負にして残す)
    public class FormCstmMvRm : Form
    {
        //顧客番号を持つ表
        private string[] cstmTables = {
            "cstminfo", "data", "tenken", "haiso", "yobi", "otheritem",
            "other1", "other2", "other3", "other4", "comment" };

        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBoxCstm;
        private TextBox textBoxNew;
        private Button btnMove;
        private Button btnDel;
        private ComboBox comboBoxRestore;
        private Button btnRestore;
        private Button btnClose;
        private Label label1;
        private Label label2;
        private Label label3;

        public FormCstmMvRm()
        {
            InitializeComponent();
        }

        private void FormCstmMvRm_Load(object sender, EventArgs e)
        {
            updateList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void updateList()
        {
            // ConfOpt.confNumCstm runs before numCstmsAll and numCstms4restore are copied into the
            // combo boxes.
            ConfOpt.confNumCstm();
            comboBoxCstm.Items.Clear();
            comboBoxCstm.Items.AddRange(ConfOpt.numCstmsAll);
            comboBoxCstm.Text = "";
            comboBoxRestore.Items.Clear();
            comboBoxRestore.Items.AddRange(ConfOpt.numCstms4restore);
            comboBoxRestore.Text = "";
            textBoxNew.Text = "";
        }

        /// <summary>
        /// 顧客番号を from から to へ付け替える。to が使用中なら false
        /// </summary>
        private bool chngNum(int from, int to)
        {
            // Only cstminfo is checked for the target number; a count above zero returns false
            // before any transaction starts.
            DbFunc.cmd.CommandText = "select count(*) from cstminfo where cstmid=" + to.ToString();
            if (int.Parse(DbFunc.cmd.ExecuteScalar().ToString()) > 0) return false;

            // All table updates share one transaction. On any exception every table is rolled
            // back, the message is shown and false is returned, so a failure leaves no table
            // renumbered.
            DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            DbFunc.cmd.Transaction = DbFunc.sTrans;
            try
            {
                for (int i = 0; i < cstmTables.Length; i++)
                {
                    DbFunc.cmd.CommandText = string.Format("update {0} set cstmid={1} where cstmid={2}", cstmTables[i], to, from);
                    DbFunc.cmd.ExecuteNonQuery();
                }
                DbFunc.sTrans.Commit();
            }
            catch (Exception ex)
            {
                DbFunc.sTrans.Rollback();
                // The transaction is detached from the shared command on both paths, so later
                // commands do not run against a finished transaction.
                DbFunc.cmd.Transaction = null;
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
            DbFunc.cmd.Transaction = null;
            return true;
        }

        private int selNum(ComboBox cb)
        {
            int n;
            // Takes the text before the first ':', e.g. "123:name" gives 123. Text that does not
            // parse returns 0, which the callers treat as no choice.
            if (!int.TryParse(cb.Text.Split(':')[0], out n)) return 0;
            return n;
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            int from = selNum(comboBoxCstm);
            int to;
            if (from <= 0) return;
            // The new number must lie between 1 and 10^cstm_keta - 1; e.g. with cstm_keta 4 the
            // valid range is 1 to 9999.
            if (!int.TryParse(textBoxNew.Text, out to) || to <= 0 || to >= Math.Pow(10, ConfOpt.cstm_keta))
            {
                MessageBox.Show("新しい顧客番号の入力ミスです");
                return;
            }
            if (!chngNum(from, to))
            {
                MessageBox.Show(string.Format(ConfOpt.cstmidFmt, to) + " はすでに使用しています");
                return;
            }
            updateList();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            int from = selNum(comboBoxCstm);
            if (from <= 0) return;
            DialogYesNo dialog = new DialogYesNo("削除しますか");
            dialog.ShowDialog();
            if (dialog.DialogResult != DialogResult.Yes) return;
            // Deleting is a renumber to -from; it fails when -from is already in cstminfo, that
            // is, when a deleted customer with the same number exists.
            if (!chngNum(from, -from))
            {
                MessageBox.Show("同じ番号の削除済み顧客がいるため削除できません");
                return;
            }
            updateList();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            int from = selNum(comboBoxRestore);
            // Restoring accepts only negative numbers and renumbers to the positive value; it
            // fails if that number is in use again.
            if (from >= 0) return;
            if (!chngNum(from, -from))
            {
                MessageBox.Show(string.Format(ConfOpt.cstmidFmt, -from) + " はすでに使用しています");
                return;
            }
            updateList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.comboBoxCstm = new ComboBox();
            this.textBoxNew = new TextBox();
            this.btnMove = new Button();
            this.btnDel = new Button();
            this.comboBoxRestore = new ComboBox();
            this.btnRestore = new Button();
            this.btnClose = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            //
            // label1 / comboBoxCstm
            //
            this.label1.Location = new Point(20, 20);
            this.label1.Size = new Size(300, 20);
            this.label1.Text = "顧客";
            this.comboBoxCstm.Location = new Point(20, 45);
            this.comboBoxCstm.Size = new Size(300, 24);
            //
            // label2 / textBoxNew / btnMove / btnDel
            //
            this.label2.Location = new Point(20, 85);
            this.label2.Size = new Size(150, 20);
            this.label2.Text = "新しい顧客番号";
            this.textBoxNew.Location = new Point(175, 82);
            this.textBoxNew.Size = new Size(100, 24);
            this.btnMove.Location = new Point(290, 80);
            this.btnMove.Size = new Size(110, 30);
            this.btnMove.Text = "番号の変更";
            this.btnMove.Click += new EventHandler(this.btnMove_Click);
            this.btnDel.Location = new Point(330, 42);
            this.btnDel.Size = new Size(70, 30);
            this.btnDel.Text = "削除";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            //
            // label3 / comboBoxRestore / btnRestore
            //
            this.label3.Location = new Point(20, 135);
            this.label3.Size = new Size(300, 20);
            this.label3.Text = "削除した顧客";
            this.comboBoxRestore.Location = new Point(20, 160);
            this.comboBoxRestore.Size = new Size(300, 24);
            this.btnRestore.Location = new Point(330, 157);
            this.btnRestore.Size = new Size(70, 30);
            this.btnRestore.Text = "復元";
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new Point(300, 210);
            this.btnClose.Size = new Size(100, 32);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormCstmMvRm
            //
            this.ClientSize = new Size(430, 260);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxCstm);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxNew);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxRestore);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnClose);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormCstmMvRm";
            this.Text = "顧客番号の変更、削除";
            this.Load += new EventHandler(this.FormCstmMvRm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
