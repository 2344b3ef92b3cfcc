/*
 * Stores contacts in a SQLite table, with insert, update and delete, reads sorted by name, and
 * lookups by InnerNumber. Save chooses between insert and update from the Id. SaveFacebookUsers
 * uses InnerNumber to add only contacts not already stored and returns the ones it added.
 */
using MvvmCrossLib.DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalvaVan.Models.Call;

namespace JalvaVan.Services.DataStore.Call
{
    public class ContactStore : IDataBaseService
    {
        private static SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;
        private static readonly object SyncRoot = new object();

        public Task CreateTables()
        {
            _dbConnection.CreateTable<Contact>();
            return Task.FromResult(true);
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<Contact>())
            {
                _dbConnection.DeleteAll<Contact>();
            }
        }

        public List<Contact> GetContacts()
        {
            return _dbConnection.Table<Contact>().OrderBy(cont => cont.Name).ToList();
        }

        /// <summary>
        /// An Id of zero or less is treated as new and inserted. A positive Id is treated as an
        /// existing row and updated by primary key.
        /// </summary>
        public void Save(Contact contact)
        {
            if (contact.Id <= 0)
            {
                _dbConnection.Insert(contact);
            }
            else
            {
                _dbConnection.Update(contact);
            }
        }

        public void Delete(Contact contact)
        {
            _dbConnection.Delete(contact);
        }

        /// <summary>
        /// Each contact is checked against the table just before it is saved. Because Save runs
        /// inside the loop, a second entry with the same InnerNumber in the input finds the first
        /// one and is skipped.
        /// </summary>
        public List<Contact> SaveFacebookUsers(List<Contact> frieds)
        {
            List<Contact> retVal = new List<Contact>();
            foreach (Contact contact in frieds)
            {
                bool result = IsExistFacebookContact(contact);
                if (!result)
                {
                    Save(contact);
                    retVal.Add(contact);
                }
            }
            return retVal;
        }

        private bool IsExistFacebookContact(Contact contact)
        {
            string sqlExpression = "SElECT * FROM Contact WHERE InnerNumber=?";
            List<Contact> contacts = _dbConnection.Query<Contact>(sqlExpression, contact.InnerNumber);
            if (contacts == null)
            {
                return false;
            }
            return contacts.Count() > 0;
        }

        public string GetNameByInnerNumber(string remoteUserId)
        {
            Contact contact = GetContactByInnerNumber(remoteUserId);
            return contact?.Name;
        }

        /// <summary>
        /// Returns the first contact with that InnerNumber, or null. GetNameByInnerNumber passes a
        /// null contact on as a null name.
        /// </summary>
        public Contact GetContactByInnerNumber(string remoteUserId)
        {
            string sqlExpression = "SElECT * FROM Contact WHERE InnerNumber=?";
            List<Contact> contacts = _dbConnection.Query<Contact>(sqlExpression, remoteUserId);
            if (contacts == null || contacts.Count <= 0)
            {
                return null;
            }
            return contacts[0];
        }
    }
}
