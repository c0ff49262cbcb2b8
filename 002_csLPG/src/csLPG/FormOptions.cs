/*
 * Loads one set of option values from the Moptions table into the form's controls and writes
 * edited values back with a single UPDATE. Both directions go through the shared DbFunc.cmd
 * command and DbFunc.reader. Load reads every returned row, so the last row's values stay on
 * screen. Save checks in this order: trimmed text boxes are filled, numeric fields parse, and
 * top-level combo boxes have text. Only then does it build and run the update.
 */
using System;
using System.Windows.Forms;

namespace csLPG
{
    public partial class FormOptions : Form
    {
        public FormOptions()
        {
            InitializeComponent();
        }

        private void FormOptions_Load(object sender, EventArgs e)
        {
            // Every column of every row is read. Each pass overwrites the controls, so if the
            // table holds several rows, the last one is what the user sees.
            DbFunc.cmd.CommandText =
                "select * from Moptions";

            DbFunc.reader = DbFunc.cmd.ExecuteReader();

            while (DbFunc.reader.Read())
            {
                comboBoxZdrive.Text = DbFunc.reader["zdrive"].ToString();
                taxTextBox.Text                      = string.Format("{0:F2}", DbFunc.reader["tax"]);
                bill_trns_omitComboBox.Text           = DbFunc.reader["bill_trns_omit"].ToString();
                jpostTextBox.Text                   = string.Format("{0:D2}", DbFunc.reader["jpost"]);
                print_pointComboBox.Text             = DbFunc.reader["print_point"].ToString();
                calc_pointComboBox.Text              = DbFunc.reader["calc_point"].ToString();
                per_pointTextBox.Text                = DbFunc.reader["per_point"].ToString();
                nyukin_plan_monthComboBox.Text       = DbFunc.reader["nyukin_plan_month"].ToString();
                yobi_zan_of_ipponTextBox.Text        = DbFunc.reader["yobi_zan_of_ippon"].ToString();
                plan_daysTextBox.Text                = DbFunc.reader["plan_days"].ToString();
                nengo_kanzanTextBox.Text             = DbFunc.reader["nengo_kanzan"].ToString();
                pre_syohi_prnComboBox.Text           = DbFunc.reader["pre_syohi_prn"].ToString();
                print_otherComboBox.Text             = DbFunc.reader["print_other"].ToString();
                cstm_ketaComboBox.Text               = DbFunc.reader["cstm_keta"].ToString();
                holdDataYearComboBox.Text            = DbFunc.reader["holdDataYear"].ToString();
                holdHisYearComboBox.Text             = DbFunc.reader["holdHisYear"].ToString();

                int c = 0;
                int.TryParse(DbFunc.reader["holiday"].ToString(), out c);
                holiday_comboBox.SelectedIndex = c;

                int.TryParse(DbFunc.reader["sotoZei"].ToString(), out c);
                comboBoxSotoZei.SelectedIndex = c;

                // The syokai choice comes from ConfOpt.syokai, not from the database row. Zero
                // selects index 0, and any other value selects index 1.
                if ( ConfOpt.syokai == 0)
                {
                    syokai_comboBox.SelectedIndex = 0;
                }
                else
                {
                    syokai_comboBox.SelectedIndex = 1;
                }
            }
            // Closes the shared reader so the shared command can run again on save. ADO.NET
            // connections generally allow one open reader at a time.
            DbFunc.reader.Close();

            // Repeats the syokai selection outside the loop, so it is set even when the query
            // returns no rows.
            if (ConfOpt.syokai == 0)
            {
                syokai_comboBox.SelectedIndex = 0;
            }
            else
            {
                syokai_comboBox.SelectedIndex = 1;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            bool stsFull = true;

            // The text boxes are trimmed first, so that whitespace-only input counts as empty in
            // the checks below. It also keeps spaces out of the SQL.
            jpostTextBox.Text                   = jpostTextBox.Text.Trim();
            yobi_zan_of_ipponTextBox.Text       = yobi_zan_of_ipponTextBox.Text.Trim();
            plan_daysTextBox.Text               = plan_daysTextBox.Text.Trim();
            nengo_kanzanTextBox.Text            = nengo_kanzanTextBox.Text.Trim();
            taxTextBox.Text                     = taxTextBox.Text.Trim();
            per_pointTextBox.Text               = per_pointTextBox.Text.Trim();

            if (comboBoxZdrive.Text == "") stsFull = false;
            if (jpostTextBox.Text == "") stsFull = false;
            if (yobi_zan_of_ipponTextBox.Text == "") stsFull = false;
            if (plan_daysTextBox.Text == "") stsFull = false;
            if (nengo_kanzanTextBox.Text == "") stsFull = false;
            if (per_pointTextBox.Text == "") stsFull = false;
            if (taxTextBox.Text == "") stsFull = false;

            if (stsFull == false)
            {
                MessageBox.Show("未入力の項目があります");
                return;
            }

            bool stsZenkaku = false;
            int w_int;
            double w_d;

            // The message shown here is reached whenever any field fails to parse, whether it
            // holds full-width digits or any other bad text. jpost, plan_days, nengo_kanzan and
            // per_point must be integers. yobi_zan_of_ippon and tax may be decimals.
            if (int.TryParse(jpostTextBox.Text, out w_int) == false) stsZenkaku = true;
            if (int.TryParse(plan_daysTextBox.Text, out w_int) == false) stsZenkaku = true;
            if (int.TryParse(nengo_kanzanTextBox.Text, out w_int) == false) stsZenkaku = true;
            if (int.TryParse(per_pointTextBox.Text, out w_int) == false) stsZenkaku = true;
            if (double.TryParse(yobi_zan_of_ipponTextBox.Text, out w_d) == false) stsZenkaku = true;
            if (double.TryParse(taxTextBox.Text, out w_d) == false) stsZenkaku = true;
            if (stsZenkaku == true)
            {
                MessageBox.Show("数値に入力ミスがあります");
                return;
            }

            // Only the exact text "0" is replaced with 1000000. An input like "00" parses as zero
            // but is saved as typed.
            if (per_pointTextBox.Text == "0")
            {
                per_pointTextBox.Text = "1000000";
            }

            // Only the form's direct child controls are checked. A combo box placed inside a panel
            // or group box would not be tested.
            foreach (Control ctl in this.Controls)
            {
                if (ctl is ComboBox) 
                {
                    if (ctl.Text == "")
                    {
                        MessageBox.Show("未選択の項目があります");
                        return;
                    }
                }
            }

            // There is no WHERE clause, so every row in Moptions receives these values. Text
            // settings are quoted. Numeric ones, including cstm_keta, holdDataYear and holdHisYear
            // taken from combo boxes, are spliced in unquoted and must be valid numeric literals.
            // syokai, holiday and sotoZei store the combo boxes' selected indexes.
            DbFunc.cmd.CommandText =
                "update Moptions set " +
                "zdrive         ='" + comboBoxZdrive.Text               + "'"
                + ",bill_trns_omit    ='" + bill_trns_omitComboBox.Text + "'"
                + ",print_point       ='" + print_pointComboBox.Text    + "'"
                + ",calc_point        ='" + calc_pointComboBox.Text     + "'"
                + ",nyukin_plan_month ='" + nyukin_plan_monthComboBox.Text + "'"
                + ",pre_syohi_prn     ='" + pre_syohi_prnComboBox.Text  + "'"
                + ",print_other       ='" + print_otherComboBox.Text    + "'"
                + ",yobi_zan_of_ippon = " + yobi_zan_of_ipponTextBox.Text
                + ",plan_days         =" + plan_daysTextBox.Text
                + ",nengo_kanzan      =" + nengo_kanzanTextBox.Text
                + ", cstm_keta        =" + cstm_ketaComboBox.Text
                + ", holdDataYear     =" + holdDataYearComboBox.Text
                + ",holdHisYear       =" + holdHisYearComboBox.Text
                + ",syokai            =" + syokai_comboBox.SelectedIndex.ToString()
                + ",holiday           =" + holiday_comboBox.SelectedIndex.ToString()
                + ",sotoZei           =" + comboBoxSotoZei.SelectedIndex.ToString()
                + ",jpost             =" + jpostTextBox.Text
                + ",per_point         =" + per_pointTextBox.Text
                + ", tax              =" + taxTextBox.Text
                ;
            // On failure, a generic notice is shown, then the exception text. On success the form
            // stays open until Close is clicked.
            try
            {
                DbFunc.cmd.ExecuteNonQuery();
                MessageBox.Show("保存しました");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存できませんでした");
                MessageBox.Show(ex.Message);
                return;
            }
        }
    }
}
