/*
 * MarkerEdtBindData is a row of bindable data, and BindDataDef has no members. IsSelected ties
 * each row's selection to the tree shape: Level and HasChild decide through IsParent whether a row
 * can be selected at all. A change to IsSelected raises PropertyChanged, so a bound view can
 * refresh that row. The other properties are plain storage that the caller fills in, and none of
 * them send change notices.
 */
using System.ComponentModel;
using System.Drawing;

namespace GarroLix
{
    public class BindDataDef
    {




    }

    public class MarkerEdtBindData : INotifyPropertyChanged
    {
        private string _customName;
        private bool _isSelected;

        public int ID { get; set; }
        public Image ImgIcon { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public string UpLevelName { get; set; }
        public string Location { get; set; }
        public bool IsElement { get; set; }
        public int NewNameIdx { get; set; }           //这个是用于记录名称相同的赋予新的名称使用
        public string CustomName {
            get { return _customName; }
            set {
                _customName = value;
            }
        }

        /// <summary>
        /// Writes are dropped without notice while IsParent is true, so a parent row keeps whatever
        /// value it already had. PropertyChanged fires only when the stored value really changes,
        /// so setting true twice raises one event.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if(IsParent == false)
                {
                    if (_isSelected != value)
                    {
                        _isSelected = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsSelected"));
                    }
                }
            }
        }

        /// <summary>
        /// This is true for any top-level row (Level 1), or for any row whose HasChild flag is set.
        /// For example, Level 2 with HasChild false is selectable.
        /// </summary>
        public bool IsParent
        {
            get
            {
                return Level == 1 || HasChild;
            }
        }

        //这种sourceType主要是用来区分是否来自于上一个标记集的 还是标记编辑器中的子菜单的。
        public int SourceType { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        public bool HasChild { get; set; }

        public string KeyName { get; set; }
        public string SourceOwner { get; set; }         //主要是用来标记各种数据来自哪个dll的。

        public string LgcTreeViewTag { get; set; }

    }
}
