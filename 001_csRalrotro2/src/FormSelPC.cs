using System.Windows.Forms;

namespace csRalrotro
{
    public class FormSelPC : Form
    {
        private bool chng = false;

        /// <summary>
        /// Read-only; only this class can change chng, and no shown code does, so this returns
        /// false.
        /// </summary>
        public bool Chng
        {
            get
            {
                return chng;
            }
        }

        /// <summary>
        /// Adds no controls or settings, so the form keeps the base Form defaults.
        /// </summary>
        public FormSelPC()
        {
        }
    }
}
