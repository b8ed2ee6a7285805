/*
 * Pairs an id with display text; both are set once by the constructor and exposed only through
 * read-only properties.
 */
using System;

namespace TORSALIO.Systems.QCreator.Professional
{
    public class ListItem
    {
        public ListItem(string Id, string Text)
        {
            _Id = Id;
            _Text = Text;
        }

        String _Text = "";
        public String Text { get { return _Text; } }

        String _Id = "";
        public String Id { get { return _Id; } }
    }
}
