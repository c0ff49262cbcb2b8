// 仮の空フォーム (compile shell): MySub が開く、まだ書かれていない画面。
// 各画面は後の issue で本物に置き換える。
using System.Windows.Forms;

namespace csRalrotro
{
    public class FormTenKey : Form
    {
        public FormTenKey() { Text = "テンキー"; }
        public FormTenKey(string mode) : this() { }
        public string Mdata { set; get; }
    }

    public class FormTenKeyAlp : Form
    {
        public FormTenKeyAlp() { Text = "英数字キー"; }
        public string Mdata { set; get; }
    }
}
