/*
 * Entity holding loader, driver and program ids plus an access token, built from and updated by a
 * LoaderDriverMapData. The constructor passes the user's login name and interface id to
 * TrackedEntity. Update changes fields only when the inherited UpdateTracking accepts the incoming
 * Updated time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RenreRix.Models
{
    public class LoaderDriverMap : TrackedEntity
    {

        #region Constructors
        public LoaderDriverMap()
        { }
        #endregion
        #region Properties
        public Guid? Id { get; set; }
        public string Name { get; set; }
        public string Identifier { get; set; }
        public Guid? ClientId { get; set; }
        public Guid? LoaderID { get; set; }
        public Guid? DriverID { get; set; }
        public Guid? ProgramId { get; set; }
        public Guid? LoaderAccessToken { get; set; }
        public int? IsDeleted { get; set; }
        #endregion

        #region Methods
        public LoaderDriverMap(int interfaceId, User user, LoaderDriverMapData data): base(user.LoginUserName, interfaceId)
        {
            // Id is still null at this point, so a missing data.Id leaves the new entity without
            // an Id.
            Id = data.Id.HasValue ? data.Id.Value : Id;
            // Null or empty input becomes string.Empty, so Identifier is never null after
            // construction.
            Identifier = !string.IsNullOrEmpty(data.Identifier) ? data.Identifier : string.Empty;

            Name = data.Name ?? Name;
            IsDeleted = data.IsDeleted.HasValue ? data.IsDeleted.Value : 0;
            DriverID = data.DriverID;
            LoaderID = data.LoaderID;
            ProgramId = data.ProgramId;
            LoaderAccessToken = data.LoaderAccessToken;

        }

        public void Update(LoaderDriverMapData data, string agent)
        {

            if (base.UpdateTracking(data.Updated, (int)ERPContext.UpdateSource.ClientApplication, agent))
            {
                // Unlike the constructor, a null Identifier here keeps the stored value.
                Identifier = data.Identifier ?? Identifier;


                Name = data.Name ?? Name;
                // An omitted IsDeleted resets the flag to 0, and the four id fields below are
                // overwritten even with null.
                IsDeleted = data.IsDeleted.HasValue ? data.IsDeleted.Value : 0;
                DriverID = data.DriverID;
                LoaderID = data.LoaderID;
                ProgramId = data.ProgramId;
                LoaderAccessToken = data.LoaderAccessToken;
            }
        }
        #endregion
    }
}
