using System.Collections.Generic;

namespace BelreDor {
    /// <summary>
    /// Public with public properties so XmlSerializer can write and read it; SelectIndex indexes
    /// productName.
    /// </summary>
    public class CProductSet {
        /// <summary>
        /// 品名
        /// </summary>
        public List<string> productName { set; get; }

        /// <summary>
        /// 当前选择品名
        /// </summary>
        public int SelectIndex { set; get; }
    }
}
