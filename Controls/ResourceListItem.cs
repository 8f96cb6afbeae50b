using System.Windows.Forms;
using MPlayer.Data;

namespace MPlayer.Controls
{
    /// <summary>
    /// List entry that carries the resource it shows.
    /// </summary>
    public class ResourceListItem : ListViewItem
    {
        #region Constructor


        /// <summary>
        /// 생성자 입니다.
        /// </summary>
        public ResourceListItem()
        {
        }

        /// <summary>
        /// 생성자 입니다.
        /// </summary>
        /// <param name="name">항목의 텍스트.</param>
        public ResourceListItem(string name)
            : base(name)
        {
        }

        /// <summary>
        /// 생성자 입니다.
        /// </summary>
        /// <param name="imageIndex">이 항목의 이미지가 들어 있는 <see cref="P:System.Windows.Forms.ListViewItem.ImageList"></see>의 <see cref="P:System.Windows.Forms.ImageList.Images"></see> 컬렉션의 이미지 인덱스 값.</param>
        /// <param name="name">항목의 텍스트.</param>
        public ResourceListItem(string name, int imageIndex)
            : base(name, imageIndex)
        {
        }
        #endregion
    
        #region Properies

        /// <summary>
        /// No constructor sets this. It stays null until the caller assigns it, so readers must
        /// allow for null.
        /// </summary>
        public ResourceItem ResourceItem { get; set; }

        #endregion
    }
}
