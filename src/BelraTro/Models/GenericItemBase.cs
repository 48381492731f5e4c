/*
 * Provides the field registry and default typed accessors shared by the model classes. Each
 * model's constructor calls AddField to record column names and type strings, and GetFieldType
 * looks a name up in that list. The virtual Set methods do nothing and the Get methods return 0,
 * 0.0, "" or false. Any name a subclass does not handle is therefore ignored on write and reads as
 * a default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;
using SQLite;

namespace BelraTro.Models
{
    public class GenericItemBase
    {
        /// <summary>
        /// Static, so a single value is shared by every item of every subclass.
        /// </summary>
        public static int mg_nCloseDelay = 10;
        public string m_sAPITableName;
        public string m_sTableName;
        public string m_sHumanReadableName;
        public string m_sHumanReadablePluralName;
        public string m_sPrimaryKeyFieldName;
        public string m_sPrimaryKeyFieldType;
        public string m_sRadiusSyncTableName;

        /// <summary>
        /// Created on the first AddField call. For GenericItem subclasses that call is the ID
        /// registration, so the list is never null afterwards.
        /// </summary>
        public List<GenericItemFields> m_vsFields;

        public GenericItemBase()
        {
        }

        /// <summary>
        /// Duplicate names are appended as new entries, not merged.
        /// </summary>
        public void AddField(string sFieldName, string sFieldType)
        {
            GenericItemFields oItem = new GenericItemFields();

            if (m_vsFields == null)
            {
                m_vsFields = new List<GenericItemFields>();
            }

            if (m_vsFields != null)
            {
                oItem.sFieldName = sFieldName;
                oItem.sFieldType = sFieldType;

                m_vsFields.Add(oItem);
            }
        }

        /// <summary>
        /// Does a linear search and returns the type of the first entry whose name matches exactly,
        /// or "" when none does. It needs m_vsFields to exist, which AddField ensures once any
        /// field is added.
        /// </summary>
        public string GetFieldType(string sName)
        {
            int n = 0;
            int c = m_vsFields.Count;

            for (n = 0; n < c; n++)
            {
                if (m_vsFields[n].sFieldName.CompareTo(sName) == 0)
                {
                    return m_vsFields[n].sFieldType;
                }
            }

            return "";
        }

        public virtual void SetDoubleValue(string sName, double dbValue)
        {
        }

        public virtual void SetInt32Value(string sName, int nValue)
        {
        }

        public virtual void SetInt64Value(string sName, long lValue)
        {
        }

        /// <summary>
        /// The Inh suffix lets GenericItem declare its own virtual SetStringValue and
        /// GetStringValue and forward to these methods.
        /// </summary>
        public virtual void SetStringValueInh(string sName, string sValue)
        {
        }

        public virtual void SetBoolValue(string sName, bool bValue)
        {
        }

        public virtual Int64 GetInt64Value(string sName)
        {
            return 0;
        }

        public virtual double GetDoubleValue(string sName)
        {
            return 0.0;
        }

        public virtual int GetInt32Value(string sName)
        {
            return 0;
        }

        public virtual string GetStringValueInh(string sName)
        {
            return "";
        }

        public virtual bool GetBoolValue(string sName)
        {
            return false;
        }

        public virtual void ConvertDates()
        {

        }
    }
    public class GenericItemFields
    {
        public GenericItemFields()
        {
        }

        public string sFieldName { get; set; }

        public string sFieldType { get; set; }
    }
}
