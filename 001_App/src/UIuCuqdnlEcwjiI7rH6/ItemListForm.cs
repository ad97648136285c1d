using System.Windows.Forms;

namespace UIuCuqdnlEcwjiI7rH6
{
    /// <summary>The manage-search-providers dialog opened from the provider menu.</summary>
    public class ItemListForm : Form
    {
    }
}
