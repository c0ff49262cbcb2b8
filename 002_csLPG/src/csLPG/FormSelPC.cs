/*
 * Declares an empty form with no controls and no behaviour.
 */
using System.Windows.Forms;


namespace csLPG
{
    public class FormSelPC : Form
    {
        public FormSelPC()
        {
        }
    }
}
