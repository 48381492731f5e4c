/*
 * A plain carrier for the same mapping values as LoaderDriverMap, without its SyncPending and
 * ITimeModified fields. The constructor sets every string to empty and IsDeleted to zero, so no
 * property starts out null.
 */
using Microsoft.AspNetCore.Mvc;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class LoaderDriverMapServer
    {
        public LoaderDriverMapServer()
        {
            ID = "";
            Identifier = "";
            Name = "";
            LoaderID = "";
            DriverID = "";
            ProgramId = "";
            LoaderAccessToken = "";
            TimeModified = "";
            IsDeleted = 0;
        }
        public string ID { get; set; }

        public string Name { get; set; }
        
        public string Identifier { get; set; }
        
        public string TimeModified { get; set; }
        
        public int IsDeleted { get; set; }
        
        public string LoaderID { get; set; }
        
        public string DriverID { get; set; }
        
        public string ProgramId { get; set; }
        
        public string LoaderAccessToken { get; set; }
    }
}
