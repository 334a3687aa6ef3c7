using System.Drawing;
using System.Windows.Forms;

namespace Draberix.Forms
{
    /// <summary>
    /// One step of a list of steps: a status mark and the step's description. ImageIndex gives
    /// the status: 0 done, 1 error, 2 warning, 3 information, 4 running, 5 stopped, 6 pending.
    /// </summary>
    public class ucItemList : UserControl
    {
        private static readonly Color[] cores =
            { Color.Green, Color.Red, Color.Orange, Color.SteelBlue, Color.Gold, Color.Gray, Color.Transparent };
        private readonly Panel pnlStatus = new Panel { Dock = DockStyle.Left, Width = 16 };
        private readonly Label lblDescricao = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private int imageIndex;

        public ucItemList(int imageIndex, string descricaoItem, DockStyle dock, string informacao, object imagens = null, bool visivel = true)
        {
            Controls.Add(lblDescricao);
            Controls.Add(pnlStatus);
            Dock = dock;
            Height = 20;
            Visible = visivel;
            DescricaoItem = descricaoItem;
            lblDescricao.Tag = informacao;
            ImageIndex = imageIndex;
        }

        public string DescricaoItem
        {
            get { return lblDescricao.Text; }
            set { lblDescricao.Text = value; }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set
            {
                imageIndex = value;
                pnlStatus.BackColor = value >= 0 && value < cores.Length ? cores[value] : Color.Transparent;
            }
        }

        public int ItemDescriptionHeigth
        {
            get { return Height; }
            set { Height = value; }
        }
    }
}
