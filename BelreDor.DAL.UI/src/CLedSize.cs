using System.Drawing;
using System.Runtime.Serialization;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// ÉèÖÃÆÁÄ»³¤¿í
    /// </summary>
    [DataContract]
    public class CLedSize
    {
        /// <summary>
        /// Ð­ÒéÖ¸Áî
        /// </summary>
        [DataMember]
        public int cmd_code = 90; //ÃüÁîÂë 90:¶Áºä
        /// <summary>
        /// Ð­Òé²Ù×÷
        /// </summary>
        [DataMember]
        public int opr_code = 4;//   0:¶ÁÈ¡ÃüÁî  1:Ð´ÃüÁî

        /// <summary>
        /// Æ¥ÅäµÄÐ­Òé¶ÔÏó
        /// </summary>
        [DataContract]
        public class Content
        {
            /// <summary>
            /// x×ø±ê
            /// </summary>
            [DataMember]
            public int x;
            /// <summary>
            /// y×ø±ê
            /// </summary>
            [DataMember]
            public int y;
            /// <summary>
            /// ¿í¶È
            /// </summary>
            [DataMember]
            public int w;
            /// <summary>
            /// ¸ß¶È
            /// </summary>
            [DataMember]
            public int h;

        }
        /// <summary>
        /// Holds the screen rectangle sent with cmd_code and opr_code; it stays null until the
        /// constructor fills it.
        /// </summary>
        [DataMember]
        public Content content;
        /// <summary>
        /// ÉèÖÃÏÔÊ¾ÆÁµÈ´óÐ¡ÑÕÉ«£¬ÁÁ¶È
        /// </summary>
        public CLedSize(Point location, Size size)
        {
            // The position and size are copied field by field into a new Content, so later changes
            // to the Point or Size passed in do not reach this command.
            content = new Content();
            content.x = location.X;
            content.y = location.Y;
            content.w = size.Width;
            content.h = size.Height;
        }
    }
}
