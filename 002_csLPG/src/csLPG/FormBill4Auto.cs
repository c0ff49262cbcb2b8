using System;

namespace csLPG
{
    /// <summary>
    /// A4四分割の請求（ハガキ）の作成
    /// 自動検針の顧客 (cstminfo.autokensin) だけを FormBill と同じ計算で請求する
    /// </summary>
    public class FormBill4Auto : FormBill
    {
        public FormBill4Auto()
        {
            strAuto = " and c.autokensin>0 ";
            this.Text = "A4四分割の請求（ハガキ）の作成";
        }
    }
}
