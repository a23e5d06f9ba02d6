// Stands in for the outside library ListViewEx (its list view control). The library's event
// args came with this folder (SubItemEvent.cs), so the control lives beside them; its in-place
// editing is the ListViewEx1 stand-in's in stubs/OutsideLibs.
namespace ListViewEx
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    public class ListViewEx : ListViewEx1.ListViewEx1
    {
        public new event SubItemEventHandler SubItemClicked;

        protected override void OnSubItemClicked(ListViewEx1.SubItemEventArgs e)
        {
            if (SubItemClicked != null)
                SubItemClicked(this, new SubItemEventArgs(e.Item, e.SubItem));
        }
    }
}
