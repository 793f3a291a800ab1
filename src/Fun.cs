using System.Windows.Forms;

namespace IxvaRo
{
    public partial class Fun : Form
    {
        public Fun()
        {
            InitializeComponent();
            ok_button.DialogResult = DialogResult.OK;
        }
    }
}
