using System.Windows.Forms;

/// <summary>
/// ResultListPanel's list; it uses no more than ListView's own members.
/// </summary>
public sealed class ItemListView : ListView {
}
