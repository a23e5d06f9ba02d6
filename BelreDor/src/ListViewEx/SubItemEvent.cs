using System;
using System.Windows.Forms;

namespace ListViewEx
{
    /// <summary>
    /// EventArgs for events that refer to a ListView subitem.
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        #region Members
        private ListViewItem _item;
        /// <summary>
        /// -1 marks that no subitem has been set yet. The constructor always replaces it.
        /// </summary>
        private int _subItemIndex = -1; // 0-based index of subitem being referred
        #endregion
        /// <summary>
        /// Gets the 0-based index of the subitem being referred.
        /// </summary>
        public int SubItem
        {
            get { return _subItemIndex; }
        }
        /// <summary>
        /// Gets the referred ListViewItem
        /// </summary>
        public ListViewItem Item
        {
            get { return _item; }
        }
        /// <summary>
        /// Initializes a new instance of SubItemEventArgs.
        /// </summary>
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            _subItemIndex = subItem;
            _item = item;
        }
    }
    /// <summary>
    /// This is the class of the SubItemEndEditing event.
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        /// <summary>
        /// The text that will be set as the subitem's text.
        /// You can change this to insert validation.
        /// </summary>
        private string _text = string.Empty;

        /// <summary>
        /// Whether the edit of this subitem will be accepted.
        /// </summary>
        private bool _cancel = true;

        /// <summary>
        /// Gets or sets the text that will be used as the subitem's text.
        /// You can change this if you wish to insert validation when a 
        /// user finishes inline editing a subitem.
        /// </summary>
        public string DisplayText
        {
            get { return _text; }
            set { _text = value; }
        }
        /// <summary>
        /// Specifies whether the edit of this subitem will be accepted.
        /// </summary>
        public bool Cancel
        {
            // True rejects the edit. Handlers set it to false to accept DisplayText.
            get { return _cancel; }
            set { _cancel = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SubItemEndEditingEventArgs class.
        /// </summary>
        /// <param name="item">The ListViewItem owning the subitem.</param>
        /// <param name="subItem">The subitem's index.</param>
        /// <param name="display">The subitem's text.</param>
        /// <param name="cancel">A boolean specifying whether to cancel the edit.</param>
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, bool cancel)
            : base(item, subItem)
        {
            _text = display;
            _cancel = cancel;
        }

    }
}
