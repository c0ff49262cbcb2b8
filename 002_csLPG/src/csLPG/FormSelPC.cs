using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Management;
using System.Net.Sockets;
using Microsoft.SqlServer.Server;


namespace csLPG
{
    public class FormSelPC : Form
    {
        public FormSelPC()
        {
        }
    }
}
