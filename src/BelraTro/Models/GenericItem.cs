/*
 * Adds a string ID primary key on top of GenericItemBase and starts the string get and set chain
 * that every model here extends. Subclasses override SetStringValue and GetStringValue and call
 * back into these methods, which handle "ID" and then defer to the base's Inh methods.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;
using SQLite;

namespace BelraTro.Models
{
    public class GenericItem : GenericItemBase
    {
        public GenericItem()
        {
            ID = "";

            AddField("ID", "string");
            m_sPrimaryKeyFieldName = "ID";
            m_sPrimaryKeyFieldType = "string";
        }

        [SQLite.PrimaryKey]
        public string ID { get; set; }

        public virtual void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("ID") == 0)
            {
                ID = sValue;
            }
            base.SetStringValueInh(sName, sValue);
        }

        public virtual string GetStringValue(string sName)
        {
            if (sName.CompareTo("ID") == 0)
            {
                return ID;
            }
            return base.GetStringValueInh(sName);
        }
    }
}
