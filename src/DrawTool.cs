using System.Drawing;
using System.Windows.Forms;

namespace IxvaRo
{
    /// <summary>
    /// Shows a screenshot full screen so the technician can draw on it with the mouse. Escape
    /// closes it.
    /// </summary>
    public partial class DrawTool : Form
    {
        private Point lastPoint;

        public DrawTool()
        {
            InitializeComponent();
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            lastPoint = e.Location;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || pictureBox1.Image == null)
            {
                return;
            }
            using (Graphics graphics = Graphics.FromImage(pictureBox1.Image))
            using (Pen pen = new Pen(Color.Red, 3))
            {
                graphics.DrawLine(pen, lastPoint, e.Location);
            }
            lastPoint = e.Location;
            pictureBox1.Invalidate();
        }

        private void DrawTool_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
