/*
 * Changes only the title set in the constructor and the SQL returned by planSql. FormPlan's
 * display and print code call both, so this select must keep FormPlan's column order: id, name,
 * tel, hdate as the previous delivery and rodate as the predicted run-out.
 */
using System;

namespace csLPG
{
    // 灯油の配送予測の作成: 基準日から設定の日数 (plan_days) の間に灯油の切れ予想日が来る顧客を一覧にして印刷する
    // 画面と印刷は FormPlan と同じで、読む表 (cstminfo4oil, data4oil) と表題だけが違う
    public class FormOilPlan : FormPlan
    {
        public FormOilPlan()
        {
            title = "灯油の配送予測";
            this.Name = "FormOilPlan";
            this.Text = "灯油の配送予測の作成";
        }

        protected override string planSql(string d1, string d2)
        {
            return "select c.cstmid, c.name, c.tel, d.hdate, d.rodate from cstminfo4oil c, data4oil d " +
                "where c.cstmid=d.cstmid and d.lastflag=1 and c.cstmid>0 " +
                "and d.rodate between " + DbFunc.dbdate(d1) + " and " + DbFunc.dbdate(d2) + " " + ConfOpt.orderByPlanFmt4oil;
        }
    }
}
