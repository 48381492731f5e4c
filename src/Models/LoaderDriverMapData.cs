/*
 * Data form of LoaderDriverMap. The mapping constructor copies each field across and exposes the
 * entity's TimeModified as Updated, the value LoaderDriverMap.Update hands back to UpdateTracking.
 */
using System;
namespace RenreRix.Models
{
    public class LoaderDriverMapData
    {
        #region Constructors
        public LoaderDriverMapData()
        { }
        #endregion
        #region Properties
        public Guid? Id { get; set; }
        public string Name { get; set; }
        public string Identifier { get; set; }
        public DateTime? Updated { get; set; }
        public Guid? LoaderID { get; set; }
        public Guid? DriverID { get; set; }
        public Guid? ProgramId { get; set; }
        public Guid? LoaderAccessToken { get; set; }
        public int? IsDeleted { get; set; }

        #endregion

        #region Methods
        public LoaderDriverMapData(LoaderDriverMap l)
        {
            Id = l.Id;
            Identifier = l.Identifier;
            Updated = l.TimeModified;
            LoaderID = l.LoaderID;
            DriverID = l.DriverID;
            ProgramId = l.ProgramId;
            LoaderAccessToken = l.LoaderAccessToken;
            // IsDeleted is copied as is, so a null flag stays null here, while LoaderDriverMap
            // turns a null flag into 0.
            IsDeleted = l.IsDeleted;
            Name = l.Name;
        }
        #endregion
    }
}
