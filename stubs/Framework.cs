// Stand-in for the host program's SDK (Act.Framework, Act.Shared.Collections): groups with ids, each
// holding contacts, in memory, with only the members that the plug-in and the example call.
using System;
using System.Collections.Generic;
using Act.Framework.Contacts;
using Act.Framework.Groups;
using Act.Shared.Collections;

namespace Act.Framework
{
    /// <summary>
    /// The host's database.
    /// </summary>
    public class ActFramework
    {
        public GroupManager Groups { get; } = new GroupManager();
    }
}

namespace Act.Framework.Groups
{
    public class Group
    {
        public Group(Guid id, params string[] contactNames)
        {
            this.ID = id;
            foreach (string contactName in contactNames)
            {
                this.Contacts.Add(new Contact(contactName));
            }
        }

        public Guid ID { get; }

        public ContactList Contacts { get; } = new ContactList();

        public ContactList GetContacts(SortCriteria[] sortCriteria)
        {
            return this.Contacts;
        }
    }

    public class GroupList : List<Group>
    {
    }

    /// <summary>
    /// The database's groups.
    /// </summary>
    public class GroupManager : List<Group>
    {
        /// <summary>
        /// The groups that have the ids asked for, or null where none has.
        /// </summary>
        public GroupList GetGroupsByID(SortCriteria[] sortCriteria, Guid[] ids)
        {
            GroupList groups = new GroupList();
            groups.AddRange(this.FindAll(group => Array.IndexOf(ids, group.ID) >= 0));
            return groups.Count > 0 ? groups : null;
        }
    }
}

namespace Act.Framework.Contacts
{
    public class Contact
    {
        public Contact(string fullName)
        {
            this.FullName = fullName;
        }

        public string FullName { get; }
    }

    public class ContactList : List<Contact>
    {
    }
}

namespace Act.Shared.Collections
{
    /// <summary>
    /// How a list is sorted; the stand-in keeps lists in their order.
    /// </summary>
    public class SortCriteria
    {
    }
}
