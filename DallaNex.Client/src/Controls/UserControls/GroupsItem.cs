/*
 * One entry of the report's group list: the id of a standard task group (its enum value) or the
 * name of a custom group, with the text the list shows.
 */
namespace DallaNex.Client.Controls.UserControls
{
    public class GroupsItem
    {
        private readonly object _Id;
        private readonly string _Text;

        public GroupsItem(object id, string text)
        {
            _Id = id;
            _Text = text;
        }

        public object Id
        {
            get { return _Id; }
        }

        public string Text
        {
            get { return _Text; }
        }
    }
}
