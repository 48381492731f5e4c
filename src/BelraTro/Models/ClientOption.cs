/*
 * Represents one client option, with an index, name, message, enum text and several status
 * integers, as a GenericItem addressed by field name. The constructor registers each column with a
 * type tag, and the typed overrides map names to properties before passing to the base. The double
 * accessors only delegate, since no double column is registered. ConvertDates and UpdatedCalc
 * convert between the TimeModified text and the ITimeModified tick count.
 */
using System;

namespace BelraTro.Models
{
    public class ClientOption : GenericItem
    {
        public ClientOption()
        {
            m_sTableName = "ClientOption";
            m_sAPITableName = "ClientOption";
            m_sHumanReadableName = "Client Option";
            m_sHumanReadablePluralName = "ClientOption";
            m_sRadiusSyncTableName = m_sAPITableName;

            Status = 0;
	        Identifier = "";
			SyncPending = 0;
	        TimeModified = "";
			ITimeModified = 0;
			IsDeleted = 0;
	        AdditionalStatus = 0;
	        // OptionIndex, Name, Message and OptionEnum are not assigned here. The index starts at
	        // 0 and those three strings start null, so GetStringValue returns null for them until
	        // they are set.
	        RequiredStatus = 0;

			// The six "int" columns all have branches in both Int32 overrides below, and the two
			// string-typed time columns pair with the string and Int64 accessors.
			AddField("OptionIndex", "int");
            AddField("Name", "string");
            AddField("Message", "string");
            AddField("OptionEnum", "string");
            AddField("Status", "int");
	        AddField("Identifier", "string");
	        AddField("SyncPending", "int");
	        AddField("IsDeleted", "int");
	        AddField("TimeModified", "string");
	        AddField("ITimeModified", "long");
	        AddField("AdditionalStatus", "int");
	        AddField("RequiredStatus", "int");
        }

        /// <summary>
        /// ClientOption has no double column, so this and GetDoubleValue only pass through to the
        /// base.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// The names are distinct, so at most one branch fires. No branch returns, so the base call
        /// always follows.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("Status") == 0)
            {
                Status = nValue;
            }

            if (sName.CompareTo("OptionIndex") == 0)
		    {
			    OptionIndex = nValue;
		    }

			if (sName.CompareTo("SyncPending") == 0)
		    {
			    SyncPending = nValue;
		    }
			if (sName.CompareTo("IsDeleted") == 0)
		    {
			    IsDeleted = nValue;
		    }
			if (sName.CompareTo("AdditionalStatus") == 0)
		    {
			    AdditionalStatus = nValue;
		    }
			if (sName.CompareTo("RequiredStatus") == 0)
		    {
			    RequiredStatus = nValue;
		    }
			base.SetInt32Value(sName, nValue);
        }

        public override void SetInt64Value(string sName, long lValue)
		{
			if (sName.CompareTo("ITimeModified") == 0)
			{
				ITimeModified = lValue;
			}

			base.SetInt64Value(sName, lValue);
		}

		/// <summary>
		/// A null sName throws in CompareTo before anything is stored; a null sValue is kept as
		/// given.
		/// </summary>
		public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("Name") == 0)
            {
                Name = sValue;
            }
            if (sName.CompareTo("Message") == 0)
            {
                Message = sValue;
            }
            if (sName.CompareTo("OptionEnum") == 0)
            {
                OptionEnum = sValue;
            }
			if (sName.CompareTo("TimeModified") == 0)
			{
				TimeModified = sValue;
			}
			if (sName.CompareTo("Identifier") == 0)
			{
				Identifier = sValue;
			}
			base.SetStringValue(sName, sValue);
        }
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Name") == 0)
            {
                return Name;
            }
            if (sName.CompareTo("Message") == 0)
            {
                return Message;
            }
            if (sName.CompareTo("OptionEnum") == 0)
            {
                return OptionEnum;
            }
			if (sName.CompareTo("TimeModified") == 0)
			{
				return TimeModified;
			}
			if (sName.CompareTo("Identifier") == 0)
			{
				return Identifier;
			}

			return base.GetStringValue(sName);
        }

        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }

        /// <summary>
        /// Returns on the first matching name; string and long columns and any unknown name are
        /// resolved by GenericItem.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("Status") == 0)
            {
                return Status;
            }

            if (sName.CompareTo("OptionIndex") == 0)
            {
                return OptionIndex;
            }

		    if (sName.CompareTo("SyncPending") == 0)
		    {
			    return SyncPending;
		    }

		    if (sName.CompareTo("IsDeleted") == 0)
		    {
			    return IsDeleted;
		    }

		    if (sName.CompareTo("AdditionalStatus") == 0)
		    {
			    return AdditionalStatus;
		    }

		    if (sName.CompareTo("RequiredStatus") == 0)
		    {
			    return RequiredStatus;
		    }

		    return base.GetInt32Value(sName);
        }

	    public override long GetInt64Value(string sName)
	    {
		    if (sName.CompareTo("ITimeModified") == 0)
		    {
			    return ITimeModified;
		    }

		    return base.GetInt64Value(sName);
	    }

		/// <summary>
		/// Refreshes ITimeModified from TimeModified. Run it after loading TimeModified as text, or
		/// GetInt64Value keeps returning the earlier tick count.
		/// </summary>
		public override void ConvertDates()
		{
			ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
		}

        /// <summary>
        /// Formats ITimeModified rather than TimeModified, so the output follows the last tick
        /// value stored.
        /// </summary>
        public String UpdatedCalc()
        {
	        return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

        public int OptionIndex { get; set; } //API:OptionIndex
        public String Name { get; set; } //API:Name
        public String Message { get; set; } //API:Message
        public String OptionEnum { get; set; } //API:OptionEnum
        public String Identifier { get; set; } //API:Identifier
        public int Status { get; set; } //API:Status
	    public int SyncPending { get; set; } //API:SyncPending
	    public String TimeModified { get; set; } //API:TimeModified
	    public Int64 ITimeModified { get; set; } //API:ITimeModified
	    public int IsDeleted { get; set; } //API:IsDeleted
	    public int AdditionalStatus { get; set; } //API:AdditionalStatus
	    public int RequiredStatus { get; set; } //API:RequiredStatus
    }
}
