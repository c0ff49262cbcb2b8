// 仮の空フォーム (compile shell): csLPG と csRalrotro の FormUSB が開く LAN 転送の画面。
// 後の issue で本物に置き換える。
using System.Windows.Forms;

namespace csLPG
{
    public class FormLAN : Form
    {
        public FormLAN(string mode) { Text = "LAN 転送"; }
        public int cstm1 { set; get; }
        public int cstm2 { set; get; }
        public int cstm3 { set; get; }
        public int cstm4 { set; get; }
        public int cstm5 { set; get; }
        public int cstm6 { set; get; }
    }
}
