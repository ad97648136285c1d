using System.Windows.Forms;

namespace ProviderManagement
{
    /// <summary>The manage-search-providers dialog opened from the provider menu.</summary>
    public class ItemListForm : Form
    {
    }
}
