/*
 * Plain data holder for one menu command: its ids, captions and image index, with a parent id that
 * may be null.
 */
namespace ValnoRo.Permissions.BusinessObjects
{
    public class MenuCommandItem
    {
        public int CommandId
        {
            get; set;
        }

        public int Id
        {
            get; set;
        }

        public int? ParentId
        {
            get; set;
        }

        public string Caption
        {
            get; set;
        }

        public string FullCaption
        {
            get; set;
        }

        public int ImageIndex
        {
            get; set;
        }
    }
}
