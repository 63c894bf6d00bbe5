/*
 * Shows an empty settings form with a fixed size, icon and title.
 */
using System.Windows.Forms;

namespace PriroVo
{
    public partial class DialogConfig : Form
    {
        public DialogConfig()
        {
            InitializeComponent();
        }
    }
}
